using System;
using System.Security.Cryptography;
using Gardedex.HomeworkHub.Core.Entities;
using Gardedex.HomeworkHub.Core.Common;
using NHibernate.Criterion;
using NHibernate;
using NHibernate.Linq;

namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class UserRepository : BaseRepository<User>
    {
        internal UserRepository(BusinessObjects businessObjects) : base(businessObjects) { }


        /// <summary>
        /// Creates a user with zero credit points and a random password of their own, registered
        /// now, saved when the unit of work commits.
        /// </summary>
        public User New(string email, string firstname, string lastname)
        {
            User user = new User { Firstname = firstname, Lastname = lastname, EMail = email, Password = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)), CreditPoints = 0, RegistrationDate = DateTime.Now, DateOfBirth = DateTime.Today };
            BusinessObjects.Session.SaveOrUpdate(user);
            return user;
        }
        /// <summary>
        /// Every new rank starts at 0 and is also added to the user's Ranks collection, keeping
        /// both sides in step.
        /// </summary>
        public UserRank AddUserRank(User user, Topic topic)
        {
            UserRank newRank = BusinessObjects.UserRanks.New(user, topic, 0);
            user.Ranks.Add(newRank);
            return newRank;
        }

        /// <summary>
        /// Deletes the rank row only; the user's Ranks collection is left unchanged.
        /// </summary>
        public void RemoveUserRank(UserRank userRank)
        {
            BusinessObjects.UserRanks.Delete(userRank);
        }
    }
}
