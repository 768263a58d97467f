/*
 * Entity for a question row, linked to its answers and to the profile that posted it. The poster's
 * username and picture are also held directly on the question.
 */
namespace CSharpProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Question
    {
        public Question()
        {
            // Starts with an empty set, so Answers on a newly built question is never null.
            this.Answers = new HashSet<Answer>();
        }
    
        public int Id { get; set; }
        public string Tags { get; set; }
        public string Question1 { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so a question may have no linked profile.
        /// </summary>
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string username { get; set; }
        public string ProfilePicture { get; set; }
    
        public virtual ICollection<Answer> Answers { get; set; }
        public virtual UserProfile UserProfile { get; set; }
    }
}
