/*
 * User account with names, e-mail, password, credit points, registration and birth dates, plus its
 * ranks per topic.
 */
using System;
using System.Collections.Generic;
namespace Gardedex.HomeworkHub.Core.Entities
{
    public class User
    {
        public virtual int Id { get; set; }
        public virtual string Firstname { get; set; }
        public virtual string Lastname { get; set; }
        public virtual string EMail { get; set; }
        public virtual string Password { get; set; }
        public virtual int CreditPoints { get; set; }
        public virtual DateTime RegistrationDate { get; set; }
        public virtual DateTime DateOfBirth { get; set; }
        /// <summary>
        /// Starts as an empty list, so a newly built User never has null Ranks.
        /// </summary>
        public virtual IList<UserRank> Ranks { get; set; } = new List<UserRank>();
    }
}
