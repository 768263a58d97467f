/*
 * Entity Framework context exposing the five tables that the repositories query and change.
 */
namespace CSharpProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class DataEntities3 : DbContext
    {
        /// <summary>
        /// Reads the connection string named DataEntities3 from the application's configuration.
        /// </summary>
        public DataEntities3()
            : base("name=DataEntities3")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The model comes from the mapping named in that connection string. Reaching Code
            // First model building means the connection string holds no such mapping, so this
            // throws.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Answer> Answers { get; set; }
        public DbSet<Article> Articles { get; set; }
        public DbSet<Question> Questions { get; set; }
        public DbSet<Rating> Ratings { get; set; }
        public DbSet<UserProfile> UserProfiles { get; set; }
    }
}
