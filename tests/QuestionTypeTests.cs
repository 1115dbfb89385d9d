/*
 * Checks the QuestionType jobs on a fresh database. setQuestionType inserts when the model has no
 * id and updates an existing id, with decimal values read back exactly. GetQuestionType returns
 * only active types. RemoveQuestionType stores the negation of the given flag, and
 * DeleteQuestionType removes a type unless a question refers to it.
 */
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class QuestionTypeTests : DatabaseTest
    {
        private readonly QuestionType questionTypes = new QuestionType();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetQuestionTypeInsertsThenUpdates()
        {
            int id = questionTypes.setQuestionType(new QuestionTypeModel { type = "Yes", value = 1.5m, isActive = true }, out error, out stackTrace);
            Assert.True(id > 0);
            // The update keeps the id and replaces both the name and the value.
            Assert.Equal(id, questionTypes.setQuestionType(new QuestionTypeModel { questionTypeId = id, type = "No", value = 0.25m, isActive = true }, out error, out stackTrace));
            var type = Assert.Single(questionTypes.GetQuestionTypeList(out error, out stackTrace));
            Assert.Equal("No", type.type);
            // A fractional value such as 0.25 comes back unchanged.
            Assert.Equal(0.25m, type.value);
        }

        [Fact]
        public void GetActiveQuestionTypeListAndGetQuestionTypeKeepActiveOnly()
        {
            int active = questionTypes.setQuestionType(new QuestionTypeModel { type = "Yes", value = 1, isActive = true }, out error, out stackTrace);
            int inactive = questionTypes.setQuestionType(new QuestionTypeModel { type = "No", value = 0, isActive = false }, out error, out stackTrace);
            Assert.Equal(active, Assert.Single(questionTypes.GetActiveQuestionTypeList(out error, out stackTrace)).questionTypeId);
            Assert.Equal("Yes", Assert.Single(questionTypes.GetQuestionType(active, out error, out stackTrace)).type);
            // Unlike GetGroup, GetQuestionType returns nothing for an inactive type.
            Assert.Empty(questionTypes.GetQuestionType(inactive, out error, out stackTrace));
        }

        [Fact]
        public void RemoveQuestionTypeStoresTheOppositeOfTheFlag()
        {
            int id = questionTypes.setQuestionType(new QuestionTypeModel { type = "Yes", isActive = true }, out error, out stackTrace);
            // Passing isActive true deactivates the type.
            Assert.Equal(id, questionTypes.RemoveQuestionType(new QuestionTypeModel { questionTypeId = id, isActive = true }, out error, out stackTrace));
            Assert.False(questionTypes.GetQuestionTypeList(out error, out stackTrace)[0].isActive);
        }

        [Fact]
        public void DeleteQuestionTypeRemovesTheRow()
        {
            int id = questionTypes.setQuestionType(new QuestionTypeModel { type = "Yes", isActive = true }, out error, out stackTrace);
            Assert.Equal(id, questionTypes.DeleteQuestionType(new QuestionTypeModel { questionTypeId = id }, out error, out stackTrace));
            Assert.Empty(questionTypes.GetQuestionTypeList(out error, out stackTrace));
        }

        [Fact]
        public void UnknownIdsGiveZeroAndATypeInUseIsNotDeleted()
        {
            // An id with no row gives 0 with an empty error and inserts nothing.
            Assert.Equal(0, questionTypes.setQuestionType(new QuestionTypeModel { questionTypeId = 5, type = "Yes" }, out error, out stackTrace));
            Assert.Equal(0, questionTypes.RemoveQuestionType(new QuestionTypeModel { questionTypeId = 5 }, out error, out stackTrace));
            Assert.Equal("", error);
            int id = questionTypes.setQuestionType(new QuestionTypeModel { type = "Yes", isActive = true }, out error, out stackTrace);
            // This question refers to the type, so the delete below returns 0 and sets error.
            new Question().setQuestion(new QuestionModel { QuestionTypeId = id, Question = "Q" }, out error, out stackTrace);
            Assert.Equal(0, questionTypes.DeleteQuestionType(new QuestionTypeModel { questionTypeId = id }, out error, out stackTrace));
            Assert.NotEqual("", error);
        }
    }
}
