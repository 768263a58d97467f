/*
 * Contract for administrative work: listing, adding, editing and deleting articles, listing and
 * deleting questions and answers, and listing and deleting users.
 */
using System.Collections.Generic;
using System.Web;

namespace CSharpProject.Models
{
    public interface IAdminRepository
    {
        List<Article> GetArticles();
        void SaveArticle(Article article);
        Article GetArticleById(int id);
        void EditArticle(Article a);
        void DeleteArticle(int id);
        List<Question> GetAllQuestions();
        Question getQuestionById(int id);
        List<Answer> GetAllAnswers(int id);
        void DeleteQuestion(int id);
        void DeleteAnswer(int id);
        List<UserProfile> getAllUsers();
        void DeleteUser(int id);
    }
}
