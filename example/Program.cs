/*
 * Prepares a SQLite database and walks one full round through the library. It registers the two
 * SQLite provider factories and creates the database from RedSheet.sql when its file is missing.
 * It then builds a group, a question type, a test with two linked questions and a test set, and
 * two users are assigned, started and send their answers. Group means and deviations are then
 * recomputed, and reports for the first user are printed along with a lookup by a malformed global
 * id. Every library call writes its outcome into the shared Error and StackTrace variables.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;

namespace Example
{
    /// <summary>
    /// Does a host's part for the library and runs one round through its classes.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // Registers the factories under these invariant names so that provider lookups by name
            // find SQLite.
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // Takes the plain SQLite connection string out of the entity connection string, which
            // also carries model metadata.
            string connectionString = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["RedSheetEntities"].ConnectionString).ProviderConnectionString;
            // The schema script runs only when the database file named by Data Source is absent.
            // SQLite creates that file on the first Open, so a later run skips the script.
            if (!File.Exists(new SQLiteConnectionStringBuilder(connectionString).DataSource))
            {
                using (var connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    // The script is read from the application's base directory, not from the
                    // working directory.
                    new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "RedSheet.sql")), connection).ExecuteNonQuery();
                }
            }

            // Every call below overwrites these two values, so each printed Error belongs only to
            // the call just before it.
            string Error, StackTrace;
            // A model with no GroupID makes SetGroups insert a row and return the new id, which
            // the questions below refer to.
            int groupId = new Groups().SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out Error, out StackTrace);
            int typeId = new QuestionType().setQuestionType(new QuestionTypeModel { type = "Scale", value = 5, isActive = true }, out Error, out StackTrace);
            int testId = new Test().SetTest(new TestModel { TestName = "Negotiation profile", createdDate = DateTime.Now, isActive = true }, out Error, out StackTrace);
            var questionIds = new[] { "Do you plan each meeting?", "Do you know your walk-away point?" }.Select(text =>
                new Question().setQuestion(new QuestionModel { GroupId = groupId, QuestionTypeId = typeId, Question = text, isActive = true, CreatedDate = DateTime.Now }, out Error, out StackTrace)).ToList();
            foreach (int questionId in questionIds)
                new TestQuestion().SetTestQuestion(new TestQuestionModel { TestId = testId, QuestionId = questionId }, out Error, out StackTrace);

            var userTest = new UserTest();
            // The set is open from today to seven days ahead.
            int testSetId = userTest.SetTestset(new TestSetModel { TestId = testId, startDate = DateTime.Today, endDate = DateTime.Today.AddDays(7), createdDate = DateTime.Now }, out Error, out StackTrace);
            // Row j holds user j's answers, one per question in questionIds order.
            var answers = new[] { new[] { 2m, 3m }, new[] { 4m, 5m } };
            int firstUserId = 0, firstUserTestId = 0;
            // Zip pairs the first global id with {2, 3} and the second with {4, 5}.
            foreach (var (globalId, scores) in new[] { "0f8fad5b-d9cb-469f-a165-70867728950e", "7c9e6679-7425-40de-944b-e07fc1f90ae7" }.Zip(answers))
            {
                // Gives the user id for this global id; ProcedureTests uses the same call to
                // register new users.
                int userId = new User().isUserExist(globalId, out Error, out StackTrace);
                // Assigns the user to the test set, and the next call starts that assignment.
                int userTestId = userTest.SetUserTest(new UserTestModel { userId = userId, testSetId = testSetId }, out Error, out StackTrace);
                userTest.SetUserTestInfo(new UserTestModel { userTestId = userTestId, userId = userId, testSetId = testSetId }, out Error, out StackTrace);
                // For the first user this gives score 2 for the first question and 3 for the
                // second.
                var scoreList = scores.Select((score, i) => new ScoreModel { testSetId = testSetId, questionId = questionIds[i], userId = userId, userTestId = userTestId, score = score }).ToList();
                // Besides storing the scores, the call marks the user test completed and writes
                // the user's per-group mean to GlobalMeans. Both questions are in one group, so
                // the means are 2.5 and 4.5.
                Console.WriteLine("User " + userId + " (" + globalId + "), user test " + userTestId + ": answers " + new Score().SetUserTestScore(scoreList, out Error, out StackTrace) + Error);
                // Keeps the first user and user test for the reports below.
                if (firstUserId == 0)
                {
                    firstUserId = userId;
                    firstUserTestId = userTestId;
                }
            }
            // Recomputes each group's CurrentMean and sample StDev from GlobalMeans: mean of 2.5
            // and 4.5 is 3.5, deviation sqrt(2/1) ≈ 1.414.
            Console.WriteLine("Group means refreshed: " + new Score().UpdateGlobalMeanandStDev(out Error, out StackTrace) + Error);

            // The band runs from mean minus StDev to mean plus StDev, about 2.086 to 4.914, so 2.5
            // falls in the medium band.
            Console.WriteLine("Score report of user test " + firstUserTestId + ":");
            foreach (var score in new Score().GetUserScore(firstUserTestId, out Error, out StackTrace).UserScore)
                Console.WriteLine("  " + score.groupName + ": average " + score.avgscore + ", group mean " + score.CurrentMean + ", deviation " + score.StDev
                    + ", band " + score.FinalScore + " (low " + score.LOW_P + "%, medium " + score.Medium_P + "%, high " + score.High_P + "%)");
            // Lists only the user's completed user tests.
            Console.WriteLine("Score sheet of user " + firstUserId + ":");
            foreach (var row in new User().GetUserScoreSheet(firstUserId, out Error, out StackTrace))
                Console.WriteLine("  " + row.TestName + ", user test " + row.userTestId + ", taken " + row.testTekenDate + ", " + row.testDurationMin + " min, set " + row.startDate + " to " + row.endDate);

            // The malformed id is reported through Error rather than thrown, so Main still reaches
            // return 0.
            int result = new UserTest().GetUserIdByglobalId("not-a-guid", out Error, out StackTrace);
            Console.WriteLine("A malformed global id gives " + result + ": " + Error);
            return 0;
        }
    }
}
