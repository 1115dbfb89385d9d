/*
 * Tests the UserTest class. It manages test sets (a test with start and end dates), users'
 * assignments to those sets, and the progress and report fields on each assignment. Every test
 * starts with a test named "Profile", a set running from yesterday to tomorrow, and one user with
 * a fresh global id. NewTestSet and Assign add more sets and assignments for that same test and
 * user. Assertions go through UserTest's readers, the Score, User and Test classes, and the
 * inherited Execute and Scalar helpers for direct SQL.
 */
using System;
using System.Linq;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class UserTestTests : DatabaseTest
    {
        private readonly UserTest userTests = new UserTest();
        /// <summary>
        /// GetUserIdByglobalId and GetUserForTestSet are checked against this value.
        /// </summary>
        private readonly Guid globalId = Guid.NewGuid();
        private readonly int testId;
        private readonly int testSetId;
        private readonly int userId;
        private string error;
        private string stackTrace;

        public UserTestTests()
        {
            testId = new Test().SetTest(new TestModel { TestName = "Profile", isActive = true }, out error, out stackTrace);
            // The seeded set spans yesterday to tomorrow, so it counts as open today.
            testSetId = NewTestSet(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
            userId = new User().SetUser(new UserModel { globalId = globalId }, out error, out stackTrace);
        }

        private int NewTestSet(DateTime start, DateTime end)
        {
            // createdBy is always "admin" here, and the update test expects it to survive an
            // update that names another creator.
            return userTests.SetTestset(new TestSetModel { TestId = testId, startDate = start, endDate = end, createdBy = "admin" }, out error, out stackTrace);
        }

        private int Assign(int setId)
        {
            return userTests.SetUserTest(new UserTestModel { userId = userId, testSetId = setId }, out error, out stackTrace);
        }

        [Fact]
        public void SetTestsetInsertsThenUpdatesKeepingItsCreation()
        {
            var end = DateTime.Today.AddDays(9);
            // The update changes the dates but keeps createdBy as "admin", though "other" is
            // passed. The list view also carries the test's name.
            Assert.Equal(testSetId, userTests.SetTestset(new TestSetModel { TestSetId = testSetId, TestId = testId, startDate = DateTime.Today, endDate = end, createdBy = "other" }, out error, out stackTrace));
            var set = Assert.Single(userTests.GetTestSetList(out error, out stackTrace));
            Assert.Equal("Profile", set.TestName);
            Assert.Equal(end, set.endDate);
            Assert.Equal("admin", set.createdBy);
            // An unknown set id updates nothing and returns 0.
            Assert.Equal(0, userTests.SetTestset(new TestSetModel { TestSetId = testSetId + 1, TestId = testId }, out error, out stackTrace));
        }

        [Fact]
        public void GetTestSetbyTestIDGivesTheTestsSets()
        {
            int other = new Test().SetTest(new TestModel { TestName = "Other", isActive = true }, out error, out stackTrace);
            // A set for a second test must not appear when listing sets by the first test's id.
            userTests.SetTestset(new TestSetModel { TestId = other }, out error, out stackTrace);
            var set = Assert.Single(userTests.GetTestSetbyTestID(testId, out error, out stackTrace));
            Assert.Equal(testSetId, set.TestSetId);
            Assert.Equal("Profile", set.TestName);
        }

        [Fact]
        public void SetUserTestInsertsThenUpdates()
        {
            int id = Assign(testSetId);
            Assert.True(id > 0);
            int other = NewTestSet(DateTime.Today, DateTime.Today);
            // Moves the assignment to a second set, and the user id stays the same.
            Assert.Equal(id, userTests.SetUserTest(new UserTestModel { userTestId = id, userId = userId, testSetId = other }, out error, out stackTrace));
            var userTest = Assert.Single(userTests.GetUserTest(id, out error, out stackTrace));
            Assert.Equal(other, userTest.testSetId);
            Assert.Equal(userId, userTest.userId);
            Assert.Equal(0, userTests.SetUserTest(new UserTestModel { userTestId = id + 1, userId = userId }, out error, out stackTrace));
        }

        [Fact]
        public void GetUserForTestSetGivesTheAssignedUsers()
        {
            int id = Assign(testSetId);
            var user = Assert.Single(userTests.GetUserForTestSet(testSetId, out error, out stackTrace));
            Assert.Equal(id, user.userTestId);
            // The user view gives the global id as a string. For an untaken test it gives
            // isTestTaken false and an empty TestTakenDate.
            Assert.Equal(globalId.ToString(), user.UserglobalId);
            Assert.False(user.isTestTaken);
            Assert.Equal("", user.TestTakenDate);
        }

        [Fact]
        public void GetUserTestByUserGivesTheUsersAssignment()
        {
            int id = Assign(testSetId);
            var userTest = Assert.Single(userTests.GetUserTestByUser(userId, testSetId, out error, out stackTrace));
            Assert.Equal(id, userTest.userTestId);
            Assert.Equal(testId, userTest.TestId);
            Assert.Equal("admin", userTest.createdBy);
        }

        [Fact]
        public void SetUserTestInfoStartsTheTest()
        {
            int id = Assign(testSetId);
            var before = DateTime.Now.AddSeconds(-1);
            // SetUserTestInfo marks the assignment taken but not completed, and stamps
            // TestTakenDate with a time from one second before the call up to now.
            Assert.Equal(id, userTests.SetUserTestInfo(new UserTestModel { userTestId = id, userId = userId, testSetId = testSetId }, out error, out stackTrace));
            var userTest = Assert.Single(userTests.GetUserTestForUserID(userId, out error, out stackTrace));
            Assert.True(userTest.isTestTaken);
            Assert.False(userTest.isTestCompleted);
            var taken = Convert.ToDateTime(userTest.TestTakenDate);
            Assert.InRange(taken, before, DateTime.Now);
        }

        [Fact]
        public void GetUserTestByUserIDKeepsOpenUntakenTestsOnly()
        {
            // Five assignments cover five cases: open now, starting tomorrow, ended yesterday,
            // ending today and already taken. Only the open one and the one ending today are kept,
            // so the end date is inclusive and taken tests are dropped.
            int open = Assign(testSetId);
            Assign(NewTestSet(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2)));
            Assign(NewTestSet(DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1)));
            int endsToday = Assign(NewTestSet(DateTime.Today.AddDays(-3), DateTime.Today));
            int taken = Assign(NewTestSet(DateTime.Today, DateTime.Today));
            // Marks one assignment taken straight in the table so the filter can be checked.
            Execute("UPDATE UserTests SET isTestTaken = 1 WHERE userTestId = " + taken);
            var list = userTests.GetUserTestByUserID(userId, out error, out stackTrace);
            Assert.Equal(new[] { open, endsToday }, list.Select(m => m.userTestId));
            Assert.Equal("Profile", list[0].TestName);
            // GetUserTestForUserID applies no such filter and returns all five.
            Assert.Equal(5, userTests.GetUserTestForUserID(userId, out error, out stackTrace).Count);
        }

        [Fact]
        public void GetUserIdByglobalIdFindsOrRegisters()
        {
            // A known global id gives the existing user id. An unknown one registers a new user
            // with userTypeId 1.
            Assert.Equal(userId, userTests.GetUserIdByglobalId(globalId.ToString(), out error, out stackTrace));
            int registered = userTests.GetUserIdByglobalId(Guid.NewGuid().ToString(), out error, out stackTrace);
            Assert.Equal(1, Assert.Single(new User().GetUser(registered, out error, out stackTrace)).userTypeId);
        }

        [Fact]
        public void SetPDFForUserTestStoresThePath()
        {
            int id = Assign(testSetId);
            // Stores the report path and the IsGenrate flag. The Scalar query reads the path back
            // by that flag.
            Assert.Equal(id, userTests.SetPDFForUserTest(new UserTestModel { userTestId = id, Pdfpath = "r.pdf", IsGenrate = true }, out error, out stackTrace));
            Assert.Equal("r.pdf", Scalar("SELECT Pdfpath FROM UserTests WHERE IsGenrate = 1"));
            Assert.Equal(0, userTests.SetPDFForUserTest(new UserTestModel { userTestId = id + 1 }, out error, out stackTrace));
        }

        [Fact]
        public void ScoreforTestsetIdCountsTheSetsScores()
        {
            new Score().SetScore(new ScoreModel { testSetId = testSetId, score = 1 }, out error, out stackTrace);
            new Score().SetScore(new ScoreModel { testSetId = testSetId, score = 4 }, out error, out stackTrace);
            // Returns how many score rows the set has (2), not their sum (5).
            Assert.Equal(2, userTests.ScoreforTestsetId(testSetId, out error, out stackTrace));
        }

        [Fact]
        public void DeleteUserTestRemovesOneAssignment()
        {
            int id = Assign(testSetId);
            // Deleting returns the assignment's id and leaves the set with no users.
            Assert.Equal(id, userTests.DeleteUserTest(new UserTestModel { userTestId = id }, out error, out stackTrace));
            Assert.Empty(userTests.GetUserForTestSet(testSetId, out error, out stackTrace));
        }

        [Fact]
        public void DeleteUserTestAllKeepsTheTestSet()
        {
            Assign(testSetId);
            Assign(testSetId);
            // Removes every assignment of the set but keeps the set itself.
            Assert.Equal("sucess", userTests.DeleteUserTestAll(testSetId, out error, out stackTrace));
            Assert.Empty(userTests.GetUserForTestSet(testSetId, out error, out stackTrace));
            Assert.Single(userTests.GetTestSetList(out error, out stackTrace));
        }

        [Fact]
        public void DeleteUserTestwithTestSetAllRemovesTheSetToo()
        {
            Assign(testSetId);
            // Removes the assignments and the set. A second call finds nothing and gives "failed"
            // with an error.
            Assert.Equal("sucess", userTests.DeleteUserTestwithTestSetAll(testSetId, out error, out stackTrace));
            Assert.Empty(userTests.GetTestSetList(out error, out stackTrace));
            Assert.Equal("failed", userTests.DeleteUserTestwithTestSetAll(testSetId, out error, out stackTrace));
            Assert.NotEqual("", error);
        }
    }
}
