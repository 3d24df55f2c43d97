/*
 * Makes a named solution type and registers it with the unit of work's session, which writes it to
 * the database on commit.
 */
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class SolutionTypeRepository : BaseRepository<SolutionType>
    {
        internal SolutionTypeRepository(BusinessObjects businessObjects) : base(businessObjects) { }
        public SolutionType New(string name)
        {
            SolutionType type = new SolutionType { Name = name };
            BusinessObjects.Session.SaveOrUpdate(type);
            return type;
        }

    }
}
