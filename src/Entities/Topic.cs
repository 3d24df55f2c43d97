/*
 * Topic users can be ranked in: identifier plus name.
 */
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class Topic
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
    }
}
