/*
 * Article entity: title, tags and content, keyed by Id.
 */
namespace CSharpProject.Models
{
    public partial class Article
    {
        public int Id { get; set; }
        public string Title_ { get; set; }
        public string Tags { get; set; }
        public string Content { get; set; }
    }
}
