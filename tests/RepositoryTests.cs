/*
 * Exercises the three repositories end to end against a database file that is rebuilt before each
 * test. Small helpers sign up a user, post a question or an answer through ClientRepository, and
 * read the new row back. The tests combine these helpers to check validation, sign-in, browsing,
 * deletion, article rating and search, and admin edits. Different repository instances work on the
 * same database, so a row written by one is expected to be visible through another.
 */
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using CSharpProject.Models;
using Xunit;

public class RepositoryTests
{
    HomeRepository home = new HomeRepository();
    ClientRepository client = new ClientRepository();
    AdminRepository admin = new AdminRepository();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from the schema script on an
    /// empty database; the field initializers have already created the three repositories by the
    /// time this body runs.
    /// </summary>
    public RepositoryTests()
    {
        File.Delete("DataEntities3.db");
        new DataEntities3().Database.ExecuteSqlCommand(File.ReadAllText("DataEntities3.sql"));
    }

    UserProfile SignUp(string name, string password = "password1", string confirm = "password1")
    {
        new HomeRepository().CreateProfile(new UserProfile { UserName = name, Email = name + "@x", Password = password, ConfirmPassword = confirm });
        return client.getUser(name + "@x", password);
    }

    Question Ask(UserProfile u, string tag)
    {
        client.QuestionPosted(new Question { Tags = tag, UserId = u.Id });
        // The question just posted is taken to be the user's last one.
        return client.getUserQuestions(u.Id).Last();
    }

    Answer Reply(UserProfile u, Question q)
    {
        client.PostAnswer(new Answer { Answer1 = "A", QuestionNo = q.Id, UserId = u.Id });
        return client.getUserAnswers(u.Id).Last();
    }

    [Theory]
    [InlineData("", "password1", "password1", "Please fill out this field")]
    [InlineData("bob", "short", "short", "Password must be 8 characters long")]
    [InlineData("bob", "password1", "password2", "Passwords do not match")]
    public void SignUpRefusesInvalidProfiles(string name, string password, string confirm, string message)
    {
        var e = Assert.Throws<DbEntityValidationException>(() => SignUp(name, password, confirm));
        // Each row must fail on exactly one property with exactly this message, such as the
        // five-character password in the second row, and must leave no user stored.
        Assert.Equal(message, e.EntityValidationErrors.Single().ValidationErrors.Single().ErrorMessage);
        Assert.Empty(admin.getAllUsers());
    }

    [Fact]
    public void SignUpSignInAndViewProfile()
    {
        var u = SignUp("ann");
        Assert.Equal(u.Id, home.GetUsers("ann").Single().Id);
        Assert.True(client.AuthenticateUser("ann@x", "password1"));
        Assert.False(client.AuthenticateUser("ann@x", "password2"));
        Assert.Equal("ann", client.ViewProfileById(u.Id).UserName);
    }

    [Fact]
    public void AskAnswerAndBrowse()
    {
        var u = SignUp("ann");
        Ask(u, "sql");
        var q = Ask(u, "c#");
        var a = Reply(u, q);
        Assert.Equal(2, client.getAllQuestions().Count);
        Assert.Equal(q.Id, home.DisplayQuestions("c#").Id);
        Assert.Equal(q.Id, home.GetQuestionById(q.Id).Id);
        Assert.Equal(q.Id, client.getQuestionById(q.Id).Id);
        Assert.Equal(a.Id, client.GetAllAnswers(q.Id).Single().Id);
        Assert.Equal("A", client.getAnswerById(a.Id).Answer1);
    }

    [Fact]
    public void DeleteOwnQuestionWithAnswersAndOwnAnswer()
    {
        var u = SignUp("ann");
        var q = Ask(u, "c#");
        Reply(u, q);
        var a = Reply(u, Ask(u, "sql"));
        client.DeleteQuestion(q.Id);
        client.DeleteAnswer(a.Id);
        Assert.Single(client.getUserQuestions(u.Id));
        Assert.Empty(client.getUserAnswers(u.Id));
        // Posting an answer to the deleted question through a separate repository fails when the
        // change is saved.
        Assert.Throws<DbUpdateException>(() => new ClientRepository().PostAnswer(new Answer { QuestionNo = q.Id }));
    }

    [Fact]
    public void RateSearchAndReadArticles()
    {
        for (int i = 0; i < 6; i++)
        {
            // i % 2 gives the tag t1 to A1, A3 and A5, the three articles the t1 search below
            // expects.
            admin.SaveArticle(new Article { Title_ = "A" + i, Tags = "t" + i % 2, Content = "text" + i });
            int id = admin.GetArticles().Last().Id;
            client.SubmitRating(new Rating { Rating1 = i, ArticleID = id });
            // Each article Ai gets ratings i and i - 1, so A5 gets 5 and 4 and A0 gets 0 and -1.
            // By total or by average, A5 ranks highest, and the expected top four run from A5 down
            // to A2.
            client.SubmitRating(new Rating { Rating1 = i - 1, ArticleID = id });
        }
        var top = new[] { "A5", "A4", "A3", "A2" };
        Assert.Equal(top, client.TopRatedArticles().Select(a => a.Title_));
        Assert.Equal(top, home.TopRatedArticles().Select(a => a.Title_));
        Assert.Equal(3, home.SeacrhArticle("t1").Count);
        var found = client.SeacrhArticle("A4").Single().Id;
        Assert.Equal("text4", client.GetArticleContent(found).Content);
        Assert.Equal("text4", home.GetArticleContent(found).Content);
    }

    [Fact]
    public void AdminEditsAndDeletesRatedArticle()
    {
        admin.SaveArticle(new Article { Title_ = "Old" });
        var id = admin.GetArticles().Single().Id;
        client.SubmitRating(new Rating { Rating1 = 5, ArticleID = id });
        admin.EditArticle(new Article { Id = id, Title_ = "New" });
        // A fresh AdminRepository has its own context, so the title comes from the database and
        // not from an instance that admin already tracks.
        Assert.Equal("New", new AdminRepository().GetArticleById(id).Title_);
        admin.DeleteArticle(id);
        Assert.Empty(admin.GetArticles());
        // Once the article is deleted, nothing is left to rank, even though the article had a
        // rating.
        Assert.Empty(home.TopRatedArticles());
    }

    [Fact]
    public void AdminDeletesQuestionWithAnswersAndAnswer()
    {
        var u = SignUp("ann");
        var q = Ask(u, "c#");
        Reply(u, q);
        var a = Reply(u, Ask(u, "sql"));
        Assert.Equal(2, admin.GetAllQuestions().Count);
        // Only the answer to q counts here, because the other answer belongs to the sql question.
        Assert.Single(admin.GetAllAnswers(admin.getQuestionById(q.Id).Id));
        admin.DeleteQuestion(q.Id);
        admin.DeleteAnswer(a.Id);
        Assert.Single(home.SeeQuestions());
        Assert.Empty(client.getUserAnswers(u.Id));
    }

    [Fact]
    public void AdminDeletesUserWhoHasPosted()
    {
        var u = SignUp("ann");
        var q = Ask(u, "c#");
        Reply(u, q);
        admin.DeleteUser(u.Id);
        Assert.Empty(admin.getAllUsers());
        // Deleting the user keeps the question and answer ann posted, with their UserId set to
        // null.
        Assert.Null(home.SeeQuestions().Single().UserId);
        Assert.Null(home.GetAnswers(q.Id).Single().UserId);
    }
}
