/*
 * Contract that HomeRepository fulfils: creating profiles and reading questions, answers, articles
 * and users by key, tag, name or search text.
 */
using System.Collections.Generic;
using System.Web;

namespace CSharpProject.Models
{
    public interface IHomeRepository
    {
        void CreateProfile(UserProfile user);
        List<Article> TopRatedArticles();
        List<Question> SeeQuestions();
        Question DisplayQuestions(string tag);
        List<Answer> GetAnswers(int QuestionNo);
        Article GetArticleContent(int id);
        Question GetQuestionById(int id);
        List<Article> SeacrhArticle(string searchCriteria);
        List<UserProfile> GetUsers(string username);
    }
}
