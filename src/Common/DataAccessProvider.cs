/*
 * Builds a single NHibernate session factory from this assembly's mappings on first use, and opens
 * sessions from it.
 */
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;

namespace Gardedex.HomeworkHub.Core.Common
{
    public static class DataAccessProvider
    {
        private static ISessionFactory SessionFactory { get; set; }

        static DataAccessProvider() 
        {
            Initialize();
        }

        private static void Initialize()
        {
            var cfg = new Configuration();
            cfg.AddAssembly(Assembly.GetExecutingAssembly());
            SessionFactory = cfg.BuildSessionFactory(); 
        }

        public static ISession NewSession() 
        {
            var session = SessionFactory.OpenSession(); 
            // Pending changes are written only when the transaction commits, which
            // BusinessObjects.Dispose does.
            session.FlushMode = FlushMode.Commit;
            return session; 
        }
    }
}
