/*
 * Contract that ClientRepository fulfils: posting and deleting questions and answers, submitting
 * ratings, checking credentials, loading profiles, and ranking or searching articles.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;

namespace CSharpProject.Models
{
    public interface IClientRepository
    {
        void QuestionPosted(Question q);
        List<Article> TopRatedArticles();
        /// <summary>
        /// In ClientRepository, username is matched against Email. This method returns false where
        /// getUser would throw, so callers check here before calling getUser.
        /// </summary>
        bool AuthenticateUser(string username, string password);
        UserProfile getUser(string username, string password);
        UserProfile ViewProfileById(int id);
        List<Question> getAllQuestions();
        Question getQuestionById(int id);
        void PostAnswer(Answer a);
        List<Answer> GetAllAnswers(int id);
        List<Article> SeacrhArticle(string searchCriteria);
        Article GetArticleContent(int id);
        void SubmitRating(Rating rate);
        Answer getAnswerById(int id);
        List<Answer> getUserAnswers(int id);
        List<Question> getUserQuestions(int id);
        void DeleteQuestion(int id);
        void DeleteAnswer(int id);
        
    }
}
