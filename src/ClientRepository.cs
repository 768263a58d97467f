/*
 * Stores and reads questions, answers, ratings, articles and profiles through one Entity Framework
 * context. Each write calls Add or Remove and then SaveChanges at once, so the change is committed
 * before the method returns. Lookups for a single item use First and throw
 * InvalidOperationException when nothing matches. List methods return an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CSharpProject.Models
{
    public class ClientRepository : IClientRepository
    {
        /// <summary>
        /// One context per repository instance, shared by every method. Entities loaded by one call
        /// stay tracked for later calls on the same instance.
        /// </summary>
        DataEntities3 ed = new DataEntities3();

        public void QuestionPosted(Question q)
        {
            ed.Questions.Add(q);
            ed.SaveChanges();
        }

        public List<Article> TopRatedArticles()
        {
            // Pairs each article with each of its ratings, highest rating first, so an article
            // rated 5 and 3 appears twice. Articles with no rating never appear.
            var raw = from c in ed.Articles
                      from d in ed.Ratings
                      orderby d.Rating1 descending
                      where c.Id == d.ArticleID
                      select c;
            // Distinct and Take run in memory after AsEnumerable. For example, rows A(5), B(4),
            // A(3) reduce to A, B, and at most four articles come back.
            return raw.AsEnumerable().Distinct().Take(4).ToList();
        }

        public bool AuthenticateUser(string username, string password)
        {
            // The username argument is compared with the Email column, and the password by exact
            // equality. FirstOrDefault yields null rather than throwing when no row matches.
            var user = ed.UserProfiles.Where(x => x.Email == username && x.Password == password).FirstOrDefault();
            if (user != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public UserProfile getUser(string username, string password)
        {
            // Uses the same filter as AuthenticateUser but calls First, which throws when nothing
            // matches, so credentials need checking first.
            return ed.UserProfiles.Where(x => x.Email == username && x.Password == password).First();
        }

        public UserProfile ViewProfileById(int id)
        {
            return ed.UserProfiles.First(m => m.Id == id);
        }

        public List<Question> getAllQuestions()
        {
            return ed.Questions.ToList();
        }

        public Question getQuestionById(int id)
        {
            return ed.Questions.Where(a => a.Id == id).First();
        }

        public void PostAnswer(Answer ans)
        {
            ed.Answers.Add(ans);
            ed.SaveChanges();
        }

        public List<Answer> GetAllAnswers(int id)
        {
            return ed.Answers.Where(a => a.QuestionNo == id).ToList();
        }

        public List<Article> SeacrhArticle(string searchCriteria)
        {
            // Matches when the text appears anywhere inside Tags or Title_, not only as a whole
            // tag.
            return ed.Articles.Where(a => a.Tags.Contains(searchCriteria) || a.Title_.Contains(searchCriteria)).ToList();
        }

        public Article GetArticleContent(int id)
        {
            return ed.Articles.First(m => m.Id == id);
        }

        public void SubmitRating(Rating rate)
        {
            ed.Ratings.Add(rate);
            ed.SaveChanges();
        }

        public Answer getAnswerById(int id)
        {
            return ed.Answers.Where(a => a.Id == id).First();
        }

        public List<Answer> getUserAnswers(int id)
        {
            return ed.Answers.Where(a => a.UserId == id).ToList();
        }

        public List<Question> getUserQuestions(int id)
        {
            return ed.Questions.Where(a => a.UserId == id).ToList();
        }

        public void DeleteQuestion(int id)
        {
            // Answers go first, one per pass: each pass counts again, fetches one answer and saves
            // it. The loop ends when no answer references this question and is skipped if none do.
            while (ed.Answers.Where(a => a.QuestionNo == id).Count() != 0)
            {
                ed.Answers.Remove(ed.Answers.Where(ans => ans.QuestionNo == id).FirstOrDefault());
                ed.SaveChanges();
            }
            // If no question has this id, First throws here after any answers have already been
            // deleted and saved.
            ed.Questions.Remove(ed.Questions.Where(q => q.Id == id).First());
            ed.SaveChanges();
        }

        public void DeleteAnswer(int id)
        {
            ed.Answers.Remove(ed.Answers.Where(a => a.Id == id).First());
            ed.SaveChanges();
        }
    }
}
