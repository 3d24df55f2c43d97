/*
 * Supplies the shared read and delete operations for every entity repository, each running on the
 * session of the BusinessObjects it was given.
 */
using System.Collections.Generic;
using System.Linq;
using Gardedex.HomeworkHub.Core.Entities;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace Gardedex.HomeworkHub.Core.Repositories
{
    public abstract class BaseRepository<EntityType> where EntityType : new()
    {

        #region Properties
        protected BusinessObjects BusinessObjects
        {
            get;
            set;
        }
        #endregion
        public BaseRepository(BusinessObjects businessObjects)
        {
            this.BusinessObjects = businessObjects;
        }

        #region Methods

        public virtual List<EntityType> GetAll()
        {
            // Loads every row of the entity's table into memory; an empty table gives an empty
            // list.
            return this.BusinessObjects.Session.Query<EntityType>().ToList();
        }

        public virtual EntityType GetOne(object id)
        {
            // Returns null when no row has this id.
            return this.BusinessObjects.Session.Get<EntityType>(id);
        }

        public virtual void Delete(EntityType entity)
        {
            // With commit flush mode, the delete is issued when the unit of work commits.
            this.BusinessObjects.Session.Delete(entity);
        }
        #endregion
    }
}
