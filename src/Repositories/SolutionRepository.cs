/*
 * Creates a blank Solution and attaches it to the shared session, so it is saved with the rest of
 * the unit of work.
 */
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class SolutionRepository : BaseRepository<Solution>
    {
        internal SolutionRepository(BusinessObjects businessObjects) : base(businessObjects) { }
        public Solution New()
        {
            Solution solution = new Solution();
            BusinessObjects.Session.SaveOrUpdate(solution);
            return solution;
        }
    }
}
