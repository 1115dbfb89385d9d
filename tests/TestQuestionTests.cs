/*
 * Checks the TestQuestion class, which links questions to tests, against a database. xUnit builds
 * a new instance for each test, so the constructor seeds a group, a question type, a test named
 * "Profile" and three questions every time. Link then ties one question to that test. The tests
 * read the links back as a plain list, as a paged view, or as control data, and remove them
 * singly, by a list of question ids, or for the whole test.
 */
using System.Globalization;
using System.Linq;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class TestQuestionTests : DatabaseTest
    {
        private readonly TestQuestion testQuestions = new TestQuestion();
        private readonly int testId;
        private readonly int[] questionIds;
        private string error;
        private string stackTrace;

        /// <summary>
        /// The group and the type are both active, which GetTestQuestionControl depends on. The
        /// type value 5 and the names "Profile", "Scale" and "Three" are what the paged view is
        /// later checked against.
        /// </summary>
        public TestQuestionTests()
        {
            int groupId = new Groups().SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            int typeId = new QuestionType().setQuestionType(new QuestionTypeModel { type = "Scale", value = 5, isActive = true }, out error, out stackTrace);
            testId = new Test().SetTest(new TestModel { TestName = "Profile", isActive = true }, out error, out stackTrace);
            questionIds = new[] { "One", "Two", "Three" }.Select(text => new Question().setQuestion(new QuestionModel { GroupId = groupId, QuestionTypeId = typeId, Question = text, isActive = true }, out error, out stackTrace)).ToArray();
        }

        /// <summary>
        /// Links the seeded test to one question and returns the id SetTestQuestion gives for the
        /// new row.
        /// </summary>
        private int Link(int questionId)
        {
            return testQuestions.SetTestQuestion(new TestQuestionModel { TestId = testId, QuestionId = questionId }, out error, out stackTrace);
        }

        [Fact]
        public void SetTestQuestionInsertsThenUpdates()
        {
            int id = Link(questionIds[0]);
            Assert.True(id > 0);
            // The update points the row at the second question. An unknown id updates nothing and
            // returns 0.
            Assert.Equal(id, testQuestions.SetTestQuestion(new TestQuestionModel { TestQuestionId = id, TestId = testId, QuestionId = questionIds[1] }, out error, out stackTrace));
            Assert.Equal(questionIds[1], Assert.Single(testQuestions.GetTestQuestion(id, out error, out stackTrace)).QuestionId);
            Assert.Equal(0, testQuestions.SetTestQuestion(new TestQuestionModel { TestQuestionId = id + 1, TestId = testId }, out error, out stackTrace));
        }

        [Fact]
        public void GetTestQuestionListsGiveEveryLink()
        {
            Link(questionIds[0]);
            Link(questionIds[1]);
            // Links come back in insert order, so the first two question ids are expected in
            // sequence.
            Assert.Equal(questionIds.Take(2), testQuestions.GetTestQuestionList(out error, out stackTrace).Select(m => m.QuestionId.Value));
            Assert.Equal(2, testQuestions.GetActiveTestQuestionList(out error, out stackTrace).Count);
        }

        [Fact]
        public void GetUserTestQuestionListGivesThePageAskedFor()
        {
            foreach (int questionId in questionIds)
                Link(questionId);
            int count;
            // The third argument is the page number and the fourth is the page size. Page 2 of
            // size 2 over three links holds only the third question.
            var page = testQuestions.GetUserTestQuestionList(1, testId, 2, 2, out count, out error, out stackTrace);
            Assert.Equal(3, count);
            var item = Assert.Single(page);
            // Counter is the row's position across all pages and TotalResult is the full count.
            // Page is the number of pages: 3 links at 2 per page round up to 2.
            Assert.Equal(3, item.Counter);
            Assert.Equal(3, item.TotalResult);
            Assert.Equal(2, item.Page);
            Assert.Equal("Three", item.QuestionName);
            Assert.Equal("Profile", item.TestName);
            Assert.Equal("Scale", item.QuestionType);
            Assert.Equal(5, item.QuestionTypeValue);
            // Page 1 holds the first two rows, with counters 1 and 2.
            Assert.Equal(new[] { 1, 2 }, testQuestions.GetUserTestQuestionList(1, testId, 1, 2, out count, out error, out stackTrace).Select(m => m.Counter));
        }

        [Fact]
        public void GetUserTestQuestionListCountsAPartialLastPage()
        {
            foreach (int questionId in questionIds)
                Link(questionId);
            int count;
            var culture = CultureInfo.CurrentCulture;
            // The page count is checked under de-DE, whose decimal separator is a comma, so
            // ceiling(3 / 2) = 2 must come out the same whatever the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(2, testQuestions.GetUserTestQuestionList(1, testId, 1, 2, out count, out error, out stackTrace)[0].Page);
            }
            finally
            {
                // Restored in finally, so a failing assertion does not leave the culture changed.
                CultureInfo.CurrentCulture = culture;
            }
            // The recursive query yields 1 to 66 and crosses it with the three existing links.
            // That adds 198 copies, for 3 + 198 = 201 links.
            Execute("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 66) INSERT INTO TestQuestions (TestId, QuestionId) SELECT TestId, QuestionId FROM TestQuestions, n");
            // 201 links at 200 per page need 2 pages, so the page count has to round up rather
            // than truncate.
            Assert.Equal(2, testQuestions.GetUserTestQuestionList(1, testId, 2, 200, out count, out error, out stackTrace)[0].Page);
            Assert.Equal(201, count);
        }

        [Fact]
        public void GetUserTestQuestionListGivesZeroForATypeWithoutValue()
        {
            // The "Open" type is saved without a value, and its question has no group. The link
            // still shows up in the paged view, with a type value of 0.
            int typeId = new QuestionType().setQuestionType(new QuestionTypeModel { type = "Open", isActive = true }, out error, out stackTrace);
            Link(new Question().setQuestion(new QuestionModel { QuestionTypeId = typeId, Question = "Why", isActive = true }, out error, out stackTrace));
            int count;
            Assert.Equal(0, Assert.Single(testQuestions.GetUserTestQuestionList(1, testId, 1, 2, out count, out error, out stackTrace)).QuestionTypeValue);
        }

        [Fact]
        public void GetUserTestQuestionListWithPageZeroReportsError()
        {
            Link(questionIds[0]);
            int count;
            // Page 0 gives an empty list and an error message instead of rows.
            Assert.Empty(testQuestions.GetUserTestQuestionList(1, testId, 0, 2, out count, out error, out stackTrace));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void DeleteTestAllQuestionRemovesTheTestsLinks()
        {
            Link(questionIds[0]);
            Link(questionIds[1]);
            // Deleting by test id removes both links and returns the string "sucess".
            Assert.Equal("sucess", testQuestions.DeleteTestAllQuestion(testId, out error, out stackTrace));
            Assert.Empty(testQuestions.GetTestQuestionList(out error, out stackTrace));
        }

        [Fact]
        public void DeleteTestQuestionByQuestionIdRemovesTheListedLinks()
        {
            foreach (int questionId in questionIds)
                Link(questionId);
            // QuestionIds carries the ids as strings. Removing the first and third leaves only the
            // second, and the call returns 0 rather than an id.
            var data = new QuestionSetData { TestID = testId, QuestionIds = new[] { questionIds[0].ToString(), questionIds[2].ToString() } };
            Assert.Equal(0, testQuestions.DeleteTestQuestionByQuestionId(data, out error, out stackTrace));
            Assert.Equal(questionIds[1], Assert.Single(testQuestions.GetTestQuestionList(out error, out stackTrace)).QuestionId);
        }

        [Fact]
        public void DeleteTestQuestionRemovesOneLink()
        {
            int id = Link(questionIds[0]);
            // An unknown id returns 0. The real id is returned once its link is deleted.
            Assert.Equal(0, testQuestions.DeleteTestQuestion(new TestQuestionModel { TestQuestionId = id + 1 }, out error, out stackTrace));
            Assert.Equal(id, testQuestions.DeleteTestQuestion(new TestQuestionModel { TestQuestionId = id }, out error, out stackTrace));
            Assert.Empty(testQuestions.GetTestQuestionList(out error, out stackTrace));
        }

        [Fact]
        public void GetTestQuestionControlGivesActiveTypesAndGroups()
        {
            // An inactive group is added, so the control data, which keeps only active groups and
            // types, still holds just "Critical".
            new Groups().SetGroups(new GroupModel { GroupName = "Closed", isActive = false }, out error, out stackTrace);
            var control = testQuestions.GetTestQuestionControl(out error, out stackTrace);
            Assert.Equal("Critical", Assert.Single(control.GroupModel).GroupName);
            Assert.Equal("Scale", Assert.Single(control.QuestionTypeModel).type);
        }
    }
}
