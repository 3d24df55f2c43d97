/*
 * Creates a solution state holding the given name as passed and attaches it to the shared session,
 * so it is saved when the unit of work commits.
 */
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class SolutionStateRepository : BaseRepository<SolutionState>
    {
        internal SolutionStateRepository(BusinessObjects businessObjects) : base(businessObjects) { }

        public SolutionState New(string name)
        {
            SolutionState state = new SolutionState { Name = name };
            BusinessObjects.Session.SaveOrUpdate(state);
            return state;
        }
    }
}
