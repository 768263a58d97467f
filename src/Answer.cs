/*
 * An answer's text, linked to its question through QuestionNo and to its author through UserId;
 * either link may be null.
 */
namespace CSharpProject.Models
{
    using System;
    
    public partial class Answer
    {
        public int Id { get; set; }
        public string Answer1 { get; set; }
        public Nullable<int> QuestionNo { get; set; }
        public Nullable<int> UserId { get; set; }
    
        public virtual Question Question { get; set; }
        public virtual UserProfile UserProfile { get; set; }
    }
}
