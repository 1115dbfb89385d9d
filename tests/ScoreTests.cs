/*
 * Runs the Score data class against a database. Each test writes score rows through SetScore, then
 * reads them back or deletes them and checks the returned ids, lists and error text. Every call
 * reports failures through the error and stackTrace out parameters, which the tests keep in shared
 * fields.
 */
using System.Collections.Generic;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class ScoreTests : DatabaseTest
    {
        private readonly Score scores = new Score();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetScoreInsertsThenUpdates()
        {
            int id = scores.SetScore(new ScoreModel { testSetId = 3, questionId = 4, score = 2.5m }, out error, out stackTrace);
            Assert.True(id > 0);
            // A nonzero scoreId makes SetScore update that row and return the same id. questionId
            // is left out of this model, yet it still reads back as 4 afterwards.
            Assert.Equal(id, scores.SetScore(new ScoreModel { scoreId = id, testSetId = 5, score = 4 }, out error, out stackTrace));
            var score = Assert.Single(scores.GetScore(id, out error, out stackTrace));
            Assert.Equal(5, score.testSetId);
            Assert.Equal(4m, score.score);
            Assert.Equal(4, score.questionId);
            // id + 1 matches no row, so SetScore returns 0 instead of inserting.
            Assert.Equal(0, scores.SetScore(new ScoreModel { scoreId = id + 1, score = 1 }, out error, out stackTrace));
        }

        [Fact]
        public void GetScoreListsGiveEveryScore()
        {
            scores.SetScore(new ScoreModel { testSetId = 1, score = 1 }, out error, out stackTrace);
            scores.SetScore(new ScoreModel { testSetId = 1, score = 3 }, out error, out stackTrace);
            // Scores come back in insert order as nullable decimals. Both rows also count as
            // active, though no flag was set on either.
            Assert.Equal(new decimal?[] { 1, 3 }, scores.GetScoreList(out error, out stackTrace).ConvertAll(m => m.score));
            Assert.Equal(2, scores.GetActiveScoreList(out error, out stackTrace).Count);
        }

        [Fact]
        public void DeleteScoreRemovesTheRow()
        {
            int id = scores.SetScore(new ScoreModel { testSetId = 1, score = 1 }, out error, out stackTrace);
            // An unknown id deletes nothing and returns 0. The real id is returned once its row is
            // gone.
            Assert.Equal(0, scores.DeleteScore(new ScoreModel { scoreId = id + 1 }, out error, out stackTrace));
            Assert.Equal(id, scores.DeleteScore(new ScoreModel { scoreId = id }, out error, out stackTrace));
            Assert.Empty(scores.GetScoreList(out error, out stackTrace));
        }

        [Fact]
        public void SetUserTestScoreWithNoAnswersReportsError()
        {
            // An empty answer list gives the text "failed" and fills error.
            Assert.Equal("failed", scores.SetUserTestScore(new List<ScoreModel>(), out error, out stackTrace));
            Assert.NotEqual("", error);
        }
    }
}
