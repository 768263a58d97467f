/*
 * Creates the database from DataEntities3.sql when the DataEntities3.db file is missing, then
 * signs up two users. It walks one question through the repositories: a failed sign-in, ann
 * posting a question, bob answering it, and each answer printed with its author's name.
 */
using System;
using System.IO;
using CSharpProject.Models;

class Program
{
    static void Main()
    {
        if (!File.Exists("DataEntities3.db"))
            new DataEntities3().Database.ExecuteSqlCommand(File.ReadAllText("DataEntities3.sql"));
        var home = new HomeRepository();
        home.CreateProfile(new UserProfile { UserName = "ann", Email = "ann@x", Password = "secret123", ConfirmPassword = "secret123" });
        home.CreateProfile(new UserProfile { UserName = "bob", Email = "bob@x", Password = "hunter456", ConfirmPassword = "hunter456" });
        var client = new ClientRepository();
        Console.WriteLine("wrong password: " + client.AuthenticateUser("ann@x", "wrong"));
        var ann = client.getUser("ann@x", "secret123");
        client.QuestionPosted(new Question { Title = "EF6 on Mono?", UserId = ann.Id });
        var q = client.getUserQuestions(ann.Id)[0];
        // The answer's author is the first user that GetUsers returns for the name bob.
        client.PostAnswer(new Answer { Answer1 = "Yes.", QuestionNo = q.Id, UserId = home.GetUsers("bob")[0].Id });
        foreach (var a in new ClientRepository().GetAllAnswers(q.Id))
            Console.WriteLine(q.Title + " " + a.Answer1 + " (" + a.UserProfile.UserName + ")");
    }
}
