/*
 * Creates an empty Homework and registers it with the unit of work's session, so it is persisted
 * when that unit of work commits.
 */
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class HomeworkRepository : BaseRepository<Homework>
    {
        internal HomeworkRepository(BusinessObjects businessObjects) : base(businessObjects) { }
        public Homework New()
        {
            Homework homework = new Homework();
            BusinessObjects.Session.SaveOrUpdate(homework);
            return homework;
        }
    }
}
