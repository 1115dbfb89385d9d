/*
 * Checks the jobs that score and report on rounds the library builds itself, each on a fresh
 * database. The constructor makes two groups with one question each, a test and a test set running
 * from yesterday to tomorrow. TakeTest registers a user, assigns and starts the set and sends one
 * answer per group. The tests then read GlobalMeans, Groups and UserTests directly to confirm what
 * SetUserTestScore and UpdateGlobalMeanandStDev wrote, and what the report jobs return.
 */
using System;
using System.Linq;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    /// <summary>
    /// The jobs that run through the procedure contexts, on rounds that the library itself makes:
    /// users registered, assigned, started and answering one question of each of two groups.
    /// </summary>
    public class ProcedureTests : DatabaseTest
    {
        private readonly Score scores = new Score();
        private readonly UserTest userTests = new UserTest();
        private readonly int critical;
        private readonly int leverage;
        /// <summary>
        /// Index 0 is the critical group's question and index 1 the leverage group's, matching the
        /// order of Answer's scores.
        /// </summary>
        private readonly int[] questionIds;
        private readonly int testSetId;
        /// <summary>
        /// The set spans yesterday to tomorrow, so a window on today overlaps it.
        /// </summary>
        private readonly DateTime start = DateTime.Today.AddDays(-1);
        private readonly DateTime end = DateTime.Today.AddDays(1);
        private string error;
        private string stackTrace;

        public ProcedureTests()
        {
            var groups = new Groups();
            critical = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            leverage = groups.SetGroups(new GroupModel { GroupName = "Leverage", isActive = true }, out error, out stackTrace);
            int testId = new Test().SetTest(new TestModel { TestName = "Profile", isActive = true }, out error, out stackTrace);
            questionIds = new[] { critical, leverage }.Select(groupId => new Question().setQuestion(new QuestionModel { GroupId = groupId, Question = "Q", isActive = true }, out error, out stackTrace)).ToArray();
            testSetId = userTests.SetTestset(new TestSetModel { TestId = testId, startDate = start, endDate = end }, out error, out stackTrace);
        }

        /// <summary>
        /// Registers a user, assigns and starts the test set, and sends one answer per group.
        /// Returns the user test's id.
        /// </summary>
        private int TakeTest(string globalId, decimal criticalScore, decimal leverageScore)
        {
            // On a fresh database the first user gets id 1, which other tests pass as a literal.
            int userId = new User().isUserExist(globalId, out error, out stackTrace);
            int userTestId = userTests.SetUserTest(new UserTestModel { userId = userId, testSetId = testSetId }, out error, out stackTrace);
            userTests.SetUserTestInfo(new UserTestModel { userId = userId, testSetId = testSetId }, out error, out stackTrace);
            Answer(userId, userTestId, criticalScore, leverageScore);
            return userTestId;
        }

        private void Answer(int userId, int userTestId, params decimal[] answers)
        {
            var models = answers.Select((score, i) => new ScoreModel { testSetId = testSetId, questionId = questionIds[i], userId = userId, userTestId = userTestId, score = score }).ToList();
            // A successful save returns the string "sucess".
            Assert.Equal("sucess", scores.SetUserTestScore(models, out error, out stackTrace));
        }

        private object GlobalMeans()
        {
            // Gives the rows as userId:groupId:avgScore joined by spaces in user then group order,
            // for example "1:1:2 1:2:5".
            return Scalar("SELECT group_concat(userId || ':' || groupId || ':' || avgScore, ' ') FROM (SELECT * FROM GlobalMeans ORDER BY userId, groupId)");
        }

        [Fact]
        public void SetUserTestScoreCompletesTheTestAndStoresTheMeans()
        {
            int userTestId = TakeTest(Guid.NewGuid().ToString(), 2, 5);
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM Scores WHERE userTestId = " + userTestId));
            // The user test is started and answered at once, so it is completed with a duration of
            // 0 minutes.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM UserTests WHERE isTestCompleted = 1 AND testDurationMin = 0"));
            Assert.Equal("1:" + critical + ":2 1:" + leverage + ":5", GlobalMeans());
        }

        [Fact]
        public void AnswersSentAgainReplaceTheMeans()
        {
            int userTestId = TakeTest(Guid.NewGuid().ToString(), 2, 5);
            // The critical mean becomes (2 + 4) / 2 = 3. The first score still counts, while the
            // GlobalMeans row is replaced rather than duplicated.
            Answer(1, userTestId, 4, 5);
            Assert.Equal("1:" + critical + ":3 1:" + leverage + ":5", GlobalMeans());
        }

        [Fact]
        public void UpdateGlobalMeanandStDevGivesEachGroupItsMeanAndDeviation()
        {
            TakeTest(Guid.NewGuid().ToString(), 3, 5);
            TakeTest(Guid.NewGuid().ToString(), 5, 5);
            // A row written straight to GlobalMeans counts too, which shows the update reads that
            // table rather than Scores.
            Execute("INSERT INTO GlobalMeans (userId, groupId, testSetId, avgScore) VALUES (9, " + critical + ", 9, 7)");
            Assert.Equal("sucess", scores.UpdateGlobalMeanandStDev(out error, out stackTrace));
            var groups = new Groups().GetGroupList(out error, out stackTrace);
            // Critical means 3, 5 and 7 give mean 5 and sample deviation sqrt((4 + 0 + 4) / 2) =
            // 2, while leverage 5 and 5 give mean 5 and deviation 0.
            Assert.Equal(5m, groups[0].CurrentMean);
            Assert.Equal(2m, groups[0].StDev);
            Assert.Equal(5m, groups[1].CurrentMean);
            Assert.Equal(0m, groups[1].StDev);
        }

        [Fact]
        public void OneCandidateLeavesTheDeviationNull()
        {
            TakeTest(Guid.NewGuid().ToString(), 3, 5);
            scores.UpdateGlobalMeanandStDev(out error, out stackTrace);
            Assert.Equal(3m, new Groups().GetGroup(critical, out error, out stackTrace)[0].CurrentMean);
            // With one candidate the sample deviation is undefined, so COUNT of non-null StDev
            // values is 0 in every group.
            Assert.Equal(0L, Scalar("SELECT COUNT(StDev) FROM Groups"));
        }

        [Fact]
        public void GetUserScoreSheetListsCompletedTestsOnly()
        {
            int completed = TakeTest(Guid.NewGuid().ToString(), 3, 5);
            // A second assignment that is never completed must not appear on the sheet.
            userTests.SetUserTest(new UserTestModel { userId = 1, testSetId = testSetId }, out error, out stackTrace);
            var sheet = new User().GetUserScoreSheet(1, out error, out stackTrace);
            Assert.Equal("", error);
            var row = Assert.Single(sheet);
            Assert.Equal(completed, row.userTestId);
            Assert.Equal("Profile", row.TestName);
            Assert.Equal(start, row.startDate);
            Assert.Equal(end, row.endDate);
            Assert.Equal(0, row.testDurationMin);
        }

        [Fact]
        public void GetAvailableUserforTestCountsOverlappingAssignments()
        {
            string globalId = Guid.NewGuid().ToString();
            TakeTest(globalId, 3, 5);
            Assert.Equal(1, userTests.GetAvailableUserforTest(globalId, DateTime.Today, DateTime.Today, out error, out stackTrace));
            // The upper-case global id still matches, so the comparison ignores case.
            Assert.Equal(1, userTests.GetAvailableUserforTest(globalId.ToUpper(), start.AddDays(-5), start, out error, out stackTrace));
            // Windows that only touch the set's start or end count as overlapping, while one
            // second beyond either edge does not.
            Assert.Equal(1, userTests.GetAvailableUserforTest(globalId, end, end.AddDays(5), out error, out stackTrace));
            Assert.Equal(0, userTests.GetAvailableUserforTest(globalId, end.AddSeconds(1), end.AddDays(5), out error, out stackTrace));
            Assert.Equal(0, userTests.GetAvailableUserforTest(globalId, start.AddDays(-5), start.AddSeconds(-1), out error, out stackTrace));
            Assert.Equal(0, userTests.GetAvailableUserforTest(Guid.NewGuid().ToString(), start, end, out error, out stackTrace));
            Assert.Equal("", error);
        }

        [Fact]
        public void GetUserScoreReportsBandsAndTheirTexts()
        {
            // The sort orders are offset by 10 and 20 so the report's two sort fields can be told
            // apart. Each calculation row gives one text per band, split by isPolychronic.
            Execute("UPDATE Groups SET SortOrder = groupId + 10, ACEMAPSortOrder = groupId + 20;" +
                " INSERT INTO tblGroupWiseCalculation (GroupType, GroupId, HighVal, MidVal, LowVal, isPolychronic) VALUES" +
                " ('Critical', " + critical + ", 'mono high', 'mono mid', 'mono low', 0)," +
                " ('Critical', " + critical + ", 'poly high', 'poly mid', 'poly low', 1)," +
                " ('Leverage', " + leverage + ", 'lev high', 'lev mid', 'lev low', 0)");
            // Critical averages 1, 3, 5 and 7 give mean 4 and sample deviation sqrt(20 / 3) ≈
            // 2.582, so the band is 1.418 to 6.582.
            int low = TakeTest(Guid.NewGuid().ToString(), 1, 7);
            TakeTest(Guid.NewGuid().ToString(), 3, 5);
            TakeTest(Guid.NewGuid().ToString(), 5, 3);
            TakeTest(Guid.NewGuid().ToString(), 7, 1);
            scores.UpdateGlobalMeanandStDev(out error, out stackTrace);
            var report = scores.GetUserScore(low, out error, out stackTrace);
            Assert.Equal("", error);
            Assert.Equal(2, report.UserScore.Count);
            var score = report.UserScore[0];
            Assert.Equal(critical, score.groupId);
            Assert.Equal("Critical", score.groupName);
            Assert.Equal(1m, score.avgscore);
            Assert.Equal(4m, score.CurrentMean);
            Assert.Equal(2.582m, Math.Round(score.StDev.Value, 3));
            Assert.Equal(1.418m, Math.Round(score.Low.Value, 3));
            Assert.Equal(6.582m, Math.Round(score.High.Value, 3));
            Assert.Equal("Low", score.FinalScore);
            // One of four candidates is below the band, two are inside and one is above, giving
            // 25, 50 and 25 percent.
            Assert.Equal(new decimal?[] { 25, 50, 25 }, new[] { score.LOW_P, score.Medium_P, score.High_P });
            Assert.Equal(critical + 20, score.ACEMAPSortOrder);
            // The same user's leverage average of 7 is above 6.582, so that band is High.
            Assert.Equal("High", report.UserScore[1].FinalScore);
            var mono = Assert.Single(report.UserScoreMonochronicCalculationCritical);
            // The band picks the matching text column, here LowVal of the non-polychronic row.
            Assert.Equal("mono low", mono.monochronic);
            Assert.Equal("Low", mono.FinalScore);
            Assert.Equal(critical + 10, mono.SortOrder);
            Assert.Null(mono.IsCSFormate);
            Assert.Equal("poly low", Assert.Single(report.UserScorePolychronicCalculationCritical).polychronic);
            Assert.Equal("lev high", Assert.Single(report.UserScoreMonochronicCalculationLeverage).monochronic);
            // No polychronic row exists for the leverage group, so that list is empty.
            Assert.Empty(report.UserScorePolychronicCalculationLeverage);
        }

        [Fact]
        public void ScoresOnTheBandEdgesAreMedium()
        {
            // Critical averages 1, 4 and 7 give mean 4 and deviation sqrt(18 / 2) = 3, so the
            // edges are exactly 1 and 7.
            int onLowEdge = TakeTest(Guid.NewGuid().ToString(), 1, 1);
            TakeTest(Guid.NewGuid().ToString(), 4, 1);
            int onHighEdge = TakeTest(Guid.NewGuid().ToString(), 7, 1);
            scores.UpdateGlobalMeanandStDev(out error, out stackTrace);
            var score = scores.GetUserScore(onLowEdge, out error, out stackTrace).UserScore[0];
            Assert.Equal(new decimal?[] { 1, 7 }, new[] { score.Low, score.High });
            // A score equal to an edge counts as Medium, so both comparisons are strict.
            Assert.Equal("Medium", score.FinalScore);
            Assert.Equal(new decimal?[] { 0, 100, 0 }, new[] { score.LOW_P, score.Medium_P, score.High_P });
            Assert.Equal("Medium", scores.GetUserScore(onHighEdge, out error, out stackTrace).UserScore[0].FinalScore);
        }
    }
}
