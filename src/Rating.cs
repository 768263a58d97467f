/*
 * One rating row. TopRatedArticles joins on ArticleID and sorts by Rating1.
 */
namespace CSharpProject.Models
{
    using System;
    
    public partial class Rating
    {
        public int Id { get; set; }
        public Nullable<double> Rating1 { get; set; }
        public Nullable<int> ArticleID { get; set; }
    
        public virtual Article Article { get; set; }
    }
}
