/*
 * Creates the rank that links one user to one topic with a starting value and registers it with
 * the session. UserRepository.AddUserRank calls it with a starting rank of 0.
 */
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class UserRankRepository : BaseRepository<UserRank>
    {
        internal UserRankRepository(BusinessObjects businessObjects) : base(businessObjects) { }

        internal UserRank New(User user, Topic topic, double initialRank)
        {
            UserRank userRank = new UserRank { Topic = topic, User = user, Rank = initialRank };
            BusinessObjects.Session.SaveOrUpdate(userRank);
            return userRank;
        }

    }
}
