/*
 * Command-line entry point built on two BusinessObjects units in sequence. The first unit creates
 * a user from arguments 0 to 2, a topic from argument 3 and a rank linking them. The second unit
 * is opened after the first is disposed; it reads all users with their ranks and prints one line
 * per user and an indented line per rank.
 */
using System;
using Gardedex.HomeworkHub.Core;
using Gardedex.HomeworkHub.Core.Entities;

namespace Example
{
    /// <summary>
    /// Stores a user with a rank in one topic, then lists every user with their ranks.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With fewer than four arguments it prints usage and returns 1 before opening any
            // unit.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: Example <email> <firstname> <lastname> <topic>");
                return 1;
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                User user = businessObjects.Users.New(args[0], args[1], args[2]);
                Topic topic = businessObjects.Topics.New(args[3]);
                businessObjects.Users.AddUserRank(user, topic);
            }
            using (BusinessObjects businessObjects = new BusinessObjects())
            {
                foreach (User user in businessObjects.Users.GetAll())
                {
                    Console.WriteLine(user.Firstname + " " + user.Lastname + " <" + user.EMail + ">");
                    foreach (UserRank rank in user.Ranks)
                    {
                        Console.WriteLine("    " + rank.Topic.Name + ": " + rank.Rank);
                    }
                }
            }
            return 0;
        }
    }
}
