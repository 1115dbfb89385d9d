/*
 * Checks the Question jobs on a fresh database that holds one group and one question type.
 * setQuestion inserts or updates, and an update keeps the creation date and creator. The list jobs
 * name each question's group and type, and the search jobs filter by keyword, group and type, with
 * the active variant also listing the matches linked to a given test. RemoveQuestion negates the
 * stored flag, and DeleteQuestion refuses questions that a test or a score still uses.
 */
using System;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class QuestionTests : DatabaseTest
    {
        private readonly Question questions = new Question();
        private readonly int groupId;
        private readonly int typeId;
        private string error;
        private string stackTrace;

        public QuestionTests()
        {
            groupId = new Groups().SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            typeId = new QuestionType().setQuestionType(new QuestionTypeModel { type = "Scale", value = 5, isActive = true }, out error, out stackTrace);
        }

        private int NewQuestion(string text, bool active)
        {
            // Every question made here belongs to the constructor's group and type.
            return questions.setQuestion(new QuestionModel { GroupId = groupId, QuestionTypeId = typeId, Question = text, isActive = active }, out error, out stackTrace);
        }

        [Fact]
        public void SetQuestionInsertsThenUpdatesKeepingItsCreation()
        {
            var created = new DateTime(2026, 3, 1);
            int id = questions.setQuestion(new QuestionModel { GroupId = groupId, Question = "Old", CreatedDate = created, CreatedBy = "a" }, out error, out stackTrace);
            Assert.True(id > 0);
            // The update sends a different CreatedBy, yet the stored creator and creation date
            // stay those of the insert.
            Assert.Equal(id, questions.setQuestion(new QuestionModel { QuestionId = id, GroupId = groupId, Question = "New", CreatedBy = "b", UpdatedBy = "b" }, out error, out stackTrace));
            var question = Assert.Single(questions.GetQuestion(id, out error, out stackTrace));
            Assert.Equal("New", question.Question);
            Assert.Equal(created, question.CreatedDate);
            Assert.Equal("a", question.CreatedBy);
            Assert.Equal("b", question.UpdatedBy);
            // An id with no row gives 0 and creates nothing.
            Assert.Equal(0, questions.setQuestion(new QuestionModel { QuestionId = id + 1, Question = "None" }, out error, out stackTrace));
        }

        [Fact]
        public void GetQuestionListsNameTheGroupAndType()
        {
            int active = NewQuestion("Active", true);
            NewQuestion("Inactive", false);
            // GetQuestionList includes inactive questions, while the active list keeps only the
            // first.
            Assert.Equal(2, questions.GetQuestionList(out error, out stackTrace).Count);
            var question = Assert.Single(questions.GetActiveQuestionList(out error, out stackTrace));
            Assert.Equal(active, question.QuestionId);
            Assert.Equal("Critical", question.GroupName);
            Assert.Equal("Scale", question.QuestionType);
        }

        [Fact]
        public void GetActiveQuestionListwithSearchGivesMatchesAndTheTestsLinks()
        {
            int match = NewQuestion("How do you plan?", true);
            NewQuestion("How do you sell?", true);
            NewQuestion("Do you plan ahead?", false);
            int testId = new Test().SetTest(new TestModel { TestName = "T", isActive = true }, out error, out stackTrace);
            new TestQuestion().SetTestQuestion(new TestQuestionModel { TestId = testId, QuestionId = match }, out error, out stackTrace);
            // Only "How do you plan?" is active, in the group and contains "plan". The selected
            // list holds the matches linked to testId.
            var result = questions.GetActiveQuestionListwithSearch(testId, "plan", groupId, null, out error, out stackTrace);
            Assert.Equal(match, Assert.Single(result.AllQuestionModel).QuestionId);
            Assert.Equal(match, Assert.Single(result.SelectedQuestionModel).QuestionId);
            // The same keyword in another group finds nothing.
            Assert.Empty(questions.GetActiveQuestionListwithSearch(testId, "plan", groupId + 1, null, out error, out stackTrace).AllQuestionModel);
        }

        [Fact]
        public void GetQuestionListwithSearchIncludesInactiveQuestions()
        {
            NewQuestion("How do you plan?", true);
            NewQuestion("Do you plan ahead?", false);
            // This search includes inactive questions and takes no test, so it leaves the selected
            // list null.
            var result = questions.GetQuestionListwithSearch("plan", null, typeId, out error, out stackTrace);
            Assert.Equal(2, result.AllQuestionModel.Count);
            Assert.Null(result.SelectedQuestionModel);
        }

        [Fact]
        public void SearchWithoutAKeywordReportsError()
        {
            NewQuestion("How do you plan?", true);
            // A null keyword sets error and leaves AllQuestionModel null instead of listing
            // everything.
            var result = questions.GetQuestionListwithSearch(null, null, null, out error, out stackTrace);
            Assert.NotEqual("", error);
            Assert.Null(result.AllQuestionModel);
        }

        [Fact]
        public void RemoveQuestionStoresTheOppositeOfTheFlag()
        {
            int id = NewQuestion("Q", true);
            // Passing isActive true stores false.
            Assert.Equal(id, questions.RemoveQuestion(new QuestionModel { QuestionId = id, isActive = true }, out error, out stackTrace));
            Assert.False(questions.GetQuestion(id, out error, out stackTrace)[0].isActive);
        }

        [Fact]
        public void DeleteQuestionKeepsQuestionsInUse()
        {
            int free = NewQuestion("Free", true);
            int linked = NewQuestion("Linked", true);
            int scored = NewQuestion("Scored", true);
            int testId = new Test().SetTest(new TestModel { TestName = "T", isActive = true }, out error, out stackTrace);
            new TestQuestion().SetTestQuestion(new TestQuestionModel { TestId = testId, QuestionId = linked }, out error, out stackTrace);
            // The scores row is written directly, because no job inserts a score without a user
            // test.
            Execute("INSERT INTO Scores (questionId, score1) VALUES (" + scored + ", 1)");
            // A question linked to a test or holding a score gives 0 and stays; only the free one
            // is deleted and returns its id.
            Assert.Equal(0, questions.DeleteQuestion(new QuestionModel { QuestionId = linked }, out error, out stackTrace));
            Assert.Equal(0, questions.DeleteQuestion(new QuestionModel { QuestionId = scored }, out error, out stackTrace));
            Assert.Equal(free, questions.DeleteQuestion(new QuestionModel { QuestionId = free }, out error, out stackTrace));
            Assert.Equal(2, questions.GetQuestionList(out error, out stackTrace).Count);
        }
    }
}
