/*
 * Creates profiles and reads questions, answers, articles and users through one context held for
 * the instance's lifetime. Only CreateProfile writes, and it saves at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CSharpProject.Models
{
    public class HomeRepository : IHomeRepository
    {
        DataEntities3 ed = new DataEntities3();



        public void CreateProfile(UserProfile user)
        {
            ed.UserProfiles.Add(user);
            ed.SaveChanges();
        }

        /// <summary>
        /// Same ranking as ClientRepository.TopRatedArticles: up to four distinct articles, highest
        /// ratings first, with unrated articles left out.
        /// </summary>
        public List<Article> TopRatedArticles()
        {
            var raw = from c in ed.Articles
                      from d in ed.Ratings
                      orderby d.Rating1 descending
                      where c.Id == d.ArticleID
                      select c;
            return raw.AsEnumerable().Distinct().Take(4).ToList();
        }

        public List<Question> SeeQuestions()
        {
            return ed.Questions.ToList();
        }

        public Question DisplayQuestions(string tag)
        {
            // Compares against the whole Tags value, not part of it. Returns only the first
            // matching question and throws when none matches.
            return ed.Questions.Where(a => a.Tags == tag).First();
        }

        public List<Answer> GetAnswers(int QuestionNo)
        {
            return ed.Answers.Where(a => a.QuestionNo == QuestionNo).ToList();
        }

        public Article GetArticleContent(int id)
        {
            return ed.Articles.First(m => m.Id == id);
        }

        public Question GetQuestionById(int id)
        {
            return ed.Questions.Where(a => a.Id == id).First();
        }

        public List<Article> SeacrhArticle(string searchCriteria)
        {
            return ed.Articles.Where(a => a.Tags.Contains(searchCriteria) || a.Title_.Contains(searchCriteria)).ToList();
        }

        public List<UserProfile> GetUsers(string username)
        {
            // Returns an empty list, not an exception, when no profile has this UserName.
            return ed.UserProfiles.Where(x => x.UserName == username).ToList();
        }
    }
}
