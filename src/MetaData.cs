/*
 * Attaches validation rules to UserProfile without editing that partial class. MetadataType points
 * MVC validation at UserProfileMetaData, whose attributes apply to UserProfile properties of the
 * same name.
 */
using System;
using System.ComponentModel.DataAnnotations;
    
namespace CSharpProject.Models
{
    [MetadataType(typeof(UserProfileMetaData))]
    public partial class UserProfile
    {
        
    }

    public partial class UserProfileMetaData
    {
        public int Id { get; set; }
        [Required(ErrorMessage = "Please fill out this field")]
        public string UserName { get; set; }
        [DataTypeAttribute(DataType.EmailAddress)]
        [Required(ErrorMessage = "Please enter valid email address")]
        public string Email { get; set; }
        /// <summary>
        /// Accepts 8 to 15 characters. For example, 7 or 16 characters fail with the message below.
        /// </summary>
        [DataTypeAttribute(DataType.Password)]
        [Required]
        [StringLength(15, MinimumLength = 8, ErrorMessage = "Password must be 8 characters long")]
        public string Password { get; set; }
        public string ProfilePicture { get; set; }
        public Nullable<System.DateTime> Date{ get; set; }
        /// <summary>
        /// Fails unless ConfirmPassword equals Password exactly.
        /// </summary>
        [DataTypeAttribute(DataType.Password)]
        [Compare("Password", ErrorMessage = "Passwords do not match")]
        public string ConfirmPassword { get; set; }
    }

}
