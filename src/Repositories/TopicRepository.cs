/*
 * Creates a topic with the given name and hands it to the shared session, so it becomes persistent
 * together with the rest of the transaction.
 */
using System;
using Gardedex.HomeworkHub.Core.Entities;
namespace Gardedex.HomeworkHub.Core.Repositories
{
    public class TopicRepository : BaseRepository<Topic>
    {
        internal TopicRepository(BusinessObjects businessObjects) : base(businessObjects) { }
        public Topic New(String name)
        {
            Topic topic = new Topic { Name = name };
            BusinessObjects.Session.SaveOrUpdate(topic);
            return topic;
        }
    }
}
