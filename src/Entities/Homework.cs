/*
 * Homework entity holding only a virtual integer identifier.
 */
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class Homework
    {
        public virtual int Id { get; set; }
    }
}
