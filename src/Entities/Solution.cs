/*
 * Solution entity holding only a virtual integer identifier.
 */
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class Solution
    {
        public virtual int Id { get; set; }
    }
}
