/*
 * Holds one NHibernate session and its transaction for a unit of work, and hands this same
 * instance to seven repositories that all reach the database through its Session property. The
 * constructor opens the session from DataAccessProvider and begins the transaction, then builds
 * the repositories. The work only ends in Dispose.
 */
using System;
using NHibernate;
using Gardedex.HomeworkHub.Core.Repositories;
namespace Gardedex.HomeworkHub.Core
{
    /// <summary>
    /// Unit of work: one session and one open transaction shared by every repository it creates;
    /// disposing it commits the work, or rolls it back and throws when the commit fails.
    /// </summary>
    public class BusinessObjects : IDisposable
    {
        #region Attributes
        ISession session;
        UserRepository users;
        SolutionStateRepository solutionStates;
        SolutionTypeRepository solutionTypes;
        TopicRepository topics;
        HomeworkRepository homeworks;
        UserRankRepository userRanks;
        SolutionRepository solutions;
        #endregion
        #region Properties
        /// <summary>
        /// Internal, so repositories in this assembly can use the session while outside callers see
        /// only the repositories.
        /// </summary>
        internal ISession Session
        {
            get { return this.session; }
            set { this.session = value; }
        }

        public UserRepository Users
        {
            get { return users;}
            set { users = value;}
        }

        public SolutionStateRepository SolutionStates
        {
            get { return solutionStates;}
            set { solutionStates = value;}
        }

        public SolutionTypeRepository SolutionTypes
        {
            get { return solutionTypes;}
            set { solutionTypes = value;}
        }

        public TopicRepository Topics
        {
            get { return topics;}
            set { topics = value;}
        }

        public HomeworkRepository Homeworks
        {
            get { return homeworks;}
            set { homeworks = value;}
        }

        /// <summary>
        /// UserRanks is internal, so outside this assembly ranks are created and removed through
        /// Users.AddUserRank and Users.RemoveUserRank.
        /// </summary>
        internal UserRankRepository UserRanks
        {
            get { return userRanks;}
            set { userRanks = value;}
        }

        internal SolutionRepository Solutions
        {
            get { return solutions;}
            set { solutions = value;}
        }
        #endregion
        public BusinessObjects()
        {
            this.Session = Gardedex.HomeworkHub.Core.Common.DataAccessProvider.NewSession();
            // The transaction begins before any repository is built, so every query, save and
            // delete made through them runs inside this one transaction.
            this.Session.BeginTransaction();
            Users = new UserRepository(this);
            SolutionStates = new SolutionStateRepository(this);
            SolutionTypes = new SolutionTypeRepository(this);
            Topics = new TopicRepository(this);
            UserRanks = new UserRankRepository(this);
            Solutions = new SolutionRepository(this);
            Homeworks = new HomeworkRepository(this);
        }
        public void Dispose()
        {
            try
            {
                this.Session.Transaction.Commit();
            }
            catch (Exception e)
            {   
                // A failed commit is written to the console and rolled back, and then the
                // exception is rethrown to whoever disposed this object.
                Console.WriteLine(e.ToString());
                this.Session.Transaction.Rollback();
                throw;
            }
            finally
            {
                // Runs whether or not the commit succeeded, so the session is closed even when
                // Dispose throws.
                this.Session.Close();
                this.Session.Dispose();
            }
        }
    }
}
