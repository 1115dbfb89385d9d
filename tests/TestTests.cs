/*
 * Tests the Test class, which stores named tests with an active flag. The tests cover insert,
 * update, active-only reads and two ways of switching a test off. Rows are checked through the
 * class's own readers, or through the inherited Scalar helper for a column read straight from the
 * table.
 */
using System;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class TestTests : DatabaseTest
    {
        private readonly Test tests = new Test();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetTestInsertsThenUpdates()
        {
            // The same fixed createdDate is passed on insert and update, and it must read back
            // unchanged.
            var created = new DateTime(2026, 1, 2, 3, 4, 5);
            int id = tests.SetTest(new TestModel { TestName = "First", createdDate = created, isActive = true }, out error, out stackTrace);
            Assert.True(id > 0);
            Assert.Equal(id, tests.SetTest(new TestModel { TestId = id, TestName = "Second", createdDate = created, isActive = false }, out error, out stackTrace));
            var test = Assert.Single(tests.GetTestList(out error, out stackTrace));
            Assert.Equal("Second", test.TestName);
            Assert.Equal(created, test.createdDate);
            Assert.False(test.isActive);
            // An id with no row updates nothing and returns 0.
            Assert.Equal(0, tests.SetTest(new TestModel { TestId = id + 1, TestName = "Third" }, out error, out stackTrace));
        }

        [Fact]
        public void GetActiveTestListAndGetTestKeepActiveOnly()
        {
            int active = tests.SetTest(new TestModel { TestName = "Open", isActive = true }, out error, out stackTrace);
            int inactive = tests.SetTest(new TestModel { TestName = "Closed", isActive = false }, out error, out stackTrace);
            Assert.Equal(active, Assert.Single(tests.GetActiveTestList(out error, out stackTrace)).TestId);
            Assert.Equal("Open", Assert.Single(tests.GetTest(active, out error, out stackTrace)).TestName);
            // GetTest finds only active tests, so the inactive id gives an empty list.
            Assert.Empty(tests.GetTest(inactive, out error, out stackTrace));
        }

        [Fact]
        public void RemoveTestStoresTheOppositeOfTheFlag()
        {
            int id = tests.SetTest(new TestModel { TestName = "Open", isActive = true }, out error, out stackTrace);
            // RemoveTest stores the inverse of isActive. Passing true leaves the test inactive, so
            // it drops out of the active list.
            Assert.Equal(id, tests.RemoveTest(new TestModel { TestId = id, isActive = true }, out error, out stackTrace));
            Assert.Empty(tests.GetActiveTestList(out error, out stackTrace));
        }

        [Fact]
        public void DeleteTestMakesTheTestInactive()
        {
            int id = tests.SetTest(new TestModel { TestName = "Open", isActive = true }, out error, out stackTrace);
            // DeleteTest returns 0 with an empty error even when it succeeds. It keeps the row,
            // marks it inactive, and sets updatedDate to within the last minute.
            Assert.Equal(0, tests.DeleteTest(new TestModel { TestId = id }, out error, out stackTrace));
            Assert.Equal("", error);
            Assert.False(Assert.Single(tests.GetTestList(out error, out stackTrace)).isActive);
            Assert.InRange(Convert.ToDateTime(Scalar("SELECT updatedDate FROM Tests")), DateTime.Now.AddMinutes(-1), DateTime.Now);
        }
    }
}
