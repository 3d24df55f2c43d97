/*
 * Named solution state: an integer identifier plus a name.
 */
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class SolutionState
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
    }
}
