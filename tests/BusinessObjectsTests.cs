/*
 * Xunit tests for the BusinessObjects repositories. They cover users with the defaults New fills
 * in, deletion, adding and removing user ranks, the three named lookup entities and homeworks. A
 * final test checks that a failed commit throws from Dispose and keeps nothing from that unit.
 * Only identifiers captured in an earlier unit link it to later ones, so every check reloads
 * entities through GetOne or GetAll instead of asserting on the objects that were created.
 */
using System;
using Gardedex.HomeworkHub.Core;
using Gardedex.HomeworkHub.Core.Entities;
using Xunit;

namespace Gardedex.HomeworkHub.Core.Tests
{
    /// <summary>
    /// Each test writes in one unit of work, disposes it, and reads back in a new one.
    /// </summary>
    public class BusinessObjectsTests
    {
        [Fact]
        public void UsersAreStoredReadListedAndDeleted()
        {
            User user;
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                user = businessObjects.Users.New("ann@example.org", "Ann", "Lee");
                // Two fresh users in one unit must get different Password values, so New cannot
                // hand every user the same one.
                Assert.NotEqual(user.Password, businessObjects.Users.New("al@example.org", "Al", "Lee").Password);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                User stored = businessObjects.Users.GetOne(user.Id);
                Assert.Equal("Ann", stored.Firstname);
                Assert.Equal("Lee", stored.Lastname);
                Assert.Equal("ann@example.org", stored.EMail);
                // New is expected to fill defaults: 0 credit points, a registration time within
                // one second of now, and today as birth date.
                Assert.Equal(0, stored.CreditPoints);
                Assert.Equal(DateTime.Now, stored.RegistrationDate, TimeSpan.FromSeconds(1));
                Assert.Equal(DateTime.Today, stored.DateOfBirth);
                Assert.Contains(businessObjects.Users.GetAll(), u => u.Id == user.Id);
                // The deletion made here must be visible after disposal, which the next unit
                // checks.
                businessObjects.Users.Delete(stored);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // GetOne must return null rather than throw for an identifier with no stored user.
                Assert.Null(businessObjects.Users.GetOne(user.Id));
            }
        }

        [Fact]
        public void UserRanksAreAddedAndRemoved()
        {
            User user;
            Topic topic;
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                user = businessObjects.Users.New("bob@example.org", "Bob", "Ray");
                topic = businessObjects.Topics.New("Algebra");
                businessObjects.Users.AddUserRank(user, topic);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // Assert.Single both checks that exactly one rank was stored for the user and
                // returns it.
                UserRank rank = Assert.Single(businessObjects.Users.GetOne(user.Id).Ranks);
                Assert.Equal(topic.Id, rank.Topic.Id);
                // A rank added by AddUserRank is expected to start at 0.
                Assert.Equal(0, rank.Rank);
                businessObjects.Users.RemoveUserRank(rank);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // Removing the rank in the previous unit must leave the user with an empty, not
                // null, Ranks list.
                Assert.Empty(businessObjects.Users.GetOne(user.Id).Ranks);
            }
        }

        [Fact]
        public void NamedEntitiesAreStoredAndRead()
        {
            Topic topic;
            SolutionState state;
            SolutionType type;
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                topic = businessObjects.Topics.New("Geometry");
                state = businessObjects.SolutionStates.New("Accepted");
                type = businessObjects.SolutionTypes.New("Text");
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                Assert.Equal("Geometry", businessObjects.Topics.GetOne(topic.Id).Name);
                Assert.Equal("Accepted", businessObjects.SolutionStates.GetOne(state.Id).Name);
                Assert.Equal("Text", businessObjects.SolutionTypes.GetOne(type.Id).Name);
            }
        }

        [Fact]
        public void FailedCommitKeepsNoneOfTheUnitsWork()
        {
            Topic ranked;
            Topic added;
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                ranked = businessObjects.Topics.New("Chemistry");
                businessObjects.Users.AddUserRank(businessObjects.Users.New("cy@example.org", "Cy", "Fox"), ranked);
            }
            // Not wrapped in using, because Dispose is expected to throw and the assertion has to
            // make that call itself.
            BusinessObjects failing = new BusinessObjects();
            added = failing.Topics.New("Biology");
            // The Chemistry topic is still referenced by the rank stored in the first unit; this
            // delete is what the test relies on to make the commit in Dispose fail.
            failing.Topics.Delete(failing.Topics.GetOne(ranked.Id));
            Assert.ThrowsAny<Exception>(() => failing.Dispose());
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // After the failed commit the referenced topic must still exist, and the Biology
                // topic added in the same unit must be absent, so none of that unit's work was
                // kept.
                Assert.NotNull(businessObjects.Topics.GetOne(ranked.Id));
                Assert.Null(businessObjects.Topics.GetOne(added.Id));
                // An identifier that was never assigned also reads back as null.
                Assert.Null(businessObjects.Topics.GetOne(-1));
            }
        }

        [Fact]
        public void HomeworksAreStoredListedAndDeleted()
        {
            Homework homework;
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // Homeworks.New takes no arguments; only the returned Id is carried into the later
                // units.
                homework = businessObjects.Homeworks.New();
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                Assert.NotNull(businessObjects.Homeworks.GetOne(homework.Id));
                Assert.Contains(businessObjects.Homeworks.GetAll(), h => h.Id == homework.Id);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                // The homework is loaded and deleted inside the same unit, and the following unit
                // confirms it is gone.
                businessObjects.Homeworks.Delete(businessObjects.Homeworks.GetOne(homework.Id));
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                Assert.Null(businessObjects.Homeworks.GetOne(homework.Id));
            }
        }
    }
}
