/*
 * Entity for a user profile, holding credentials and linking to the user's questions and answers.
 * AuthenticateUser compares Email and Password on it directly.
 */
namespace CSharpProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class UserProfile
    {
        /// <summary>
        /// Both collections start empty, so a new profile's Answers and Questions are never null.
        /// </summary>
        public UserProfile()
        {
            this.Answers = new HashSet<Answer>();
            this.Questions = new HashSet<Question>();
        }
    
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string ProfilePicture { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string ConfirmPassword { get; set; }
    
        public virtual ICollection<Answer> Answers { get; set; }
        public virtual ICollection<Question> Questions { get; set; }
    }
}
