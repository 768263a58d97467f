/*
 * Gives admin-level read, edit and delete access to articles, questions, answers and users through
 * one DataEntities3 context, which the repository keeps for its whole lifetime. Every write calls
 * SaveChanges at once, so each method is its own unit of work.
 */
using System.Collections.Generic;
using System.Linq;

namespace CSharpProject.Models
{
    public class AdminRepository : IAdminRepository
    {
        DataEntities3 ed = new DataEntities3();

        public List<Article> GetArticles()
        {
            return ed.Articles.ToList();
        }

        public void SaveArticle(Article article)
        {
            ed.Articles.Add(article);
            ed.SaveChanges();
        }

        public Article GetArticleById(int id)
        {
            // First throws when no article has this id rather than returning null.
            return ed.Articles.First(m => m.Id == id);
        }

        public void EditArticle(Article a)
        {
            // Find loads the stored article, then SetValues copies every scalar property of a onto
            // it, so fields left unset in a overwrite the stored values with their defaults.
            ed.Entry(ed.Articles.Find(a.Id)).CurrentValues.SetValues(a);
            ed.SaveChanges();
        }

        public void DeleteArticle(int id)
        {
            ed.Articles.Remove(ed.Articles.First(m => m.Id == id));
            ed.SaveChanges();
        }

        public List<Question> GetAllQuestions()
        {
            return ed.Questions.ToList();
        }

        public Question getQuestionById(int id)
        {
            return ed.Questions.First(a => a.Id == id);
        }

        public List<Answer> GetAllAnswers(int id)
        {
            return ed.Answers.Where(a => a.QuestionNo == id).ToList();
        }

        public void DeleteQuestion(int id)
        {
            // The question's answers are queued for removal in the same SaveChanges as the
            // question itself.
            ed.Answers.RemoveRange(ed.Answers.Where(a => a.QuestionNo == id));
            ed.Questions.Remove(ed.Questions.First(q => q.Id == id));
            ed.SaveChanges();
        }

        public void DeleteAnswer(int id)
        {
            ed.Answers.Remove(ed.Answers.First(a => a.Id == id));
            ed.SaveChanges();
        }

        public List<UserProfile> getAllUsers()
        {
            return ed.UserProfiles.ToList();
        }

        public void DeleteUser(int id)
        {
            ed.UserProfiles.Remove(ed.UserProfiles.First(u => u.Id == id));
            ed.SaveChanges();
        }
    }
}
