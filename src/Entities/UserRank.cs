/*
 * Joins one user to one topic with a floating-point rank.
 */
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class UserRank
    {
        public virtual int Id { get; set; }
        public virtual User User { get; set; }
        public virtual Topic Topic { get; set; }
        public virtual double Rank { get; set; }
    }
}
