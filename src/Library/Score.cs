/*
 * Writes and reads per-question test scores through an Entity Framework context, and calls stored
 * procedures that recompute group means and standard deviations and build a user's score report.
 * Each method that uses the shared context first replaces it with a new one from GetDbContext, so
 * tracked entities do not carry over from one call to the next. The database work of each method
 * runs inside a try block whose catch fills the Error and StackTrace out parameters, which start
 * as empty strings. The method then returns a sentinel value instead of throwing: "failed", 0,
 * null or an unfilled report. Each stored-procedure wrapper gets its connection string by model
 * name from Common.GetEntityConnectionString and is disposed after one call.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using RedSheetDataLayer.DAL.Context;
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.Models;

namespace RedSheetDataLayer.Library
{
    public class Score
    {
        /// <summary>
        /// Holds the context created by the most recent method call; each method that uses it
        /// reassigns it before any query.
        /// </summary>
        private RedSheetEntities _dbContext;

        /// <summary>
        /// Returns a brand-new context on every call rather than the stored field.
        /// </summary>
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// Calls the wrapper's extupdateGroupGlobleMeanAndStDev with no arguments and returns
        /// "sucess" when it completes or "failed" with Error and StackTrace filled, so callers must
        /// compare against those exact strings.
        /// </summary>
        public string UpdateGlobalMeanandStDev(out string Error, out string StackTrace)
        {
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {

                // The using block disposes the wrapper as soon as the single procedure call
                // returns.
                using (var db = new updateGroupGlobleMeanAndStDev(Common.GetEntityConnectionString("updateGroupGlobleMeanAndStDevModel")))
                {
                    // Call the stored procedure function
                    db.extupdateGroupGlobleMeanAndStDev();

                }
                return "sucess";
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return "failed";
            }
        }

        /// <summary>
        /// Saves each ScoreModel as a Score row, marks the matching user test as completed with its
        /// duration, then calls extUpdateGlobalMean. Only the first item's testSetId and userId are
        /// used after the loop, so all items are expected to share them.
        /// </summary>
        public string SetUserTestScore(List<ScoreModel> modelList, out string Error, out string StackTrace)
        {

            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                DAL.EntityModel.Score score;

                _dbContext = GetDbContext();
                foreach (ScoreModel model in modelList)
                {

                    score = new DAL.EntityModel.Score
                    {
                        scoreId = model.scoreId,
                        testSetId = model.testSetId,
                        questionId = model.questionId,
                        userTestId = model.userTestId,
                        score1 = model.score,
                    };

                    _dbContext.Scores.Add(score);
                    // SaveChanges runs once per item, so if the third item fails the first two
                    // stay saved, and the method returns "failed" without the completion and
                    // procedure steps.
                    _dbContext.SaveChanges();
                }
                // With an empty list FirstOrDefault returns null, the property access throws, and
                // the catch returns "failed" even though nothing was saved.
                int TestsetId = Convert.ToInt32(modelList.FirstOrDefault().testSetId);
                int UserId = Convert.ToInt32(modelList.FirstOrDefault().userId);
                // Takes the first UserTest row for this test set and user; if none exists the
                // duration step is skipped, but the procedure below still runs.
                var TimeDetails = _dbContext.UserTests.Where(s => s.testSetId == TestsetId && s.userId == UserId).FirstOrDefault();
                if (TimeDetails != null)
                {
                    DateTime starttime = Convert.ToDateTime(TimeDetails.testTekenDate);
                    TimeSpan timeDiff = DateTime.Now.Subtract(starttime);
                    // Whole minutes since testTekenDate, truncated by the cast: a start of 10:00
                    // and a current time of 11:35:40 give 95.67, stored as 95.
                    TimeDetails.testDurationMin = (int)timeDiff.TotalMinutes;
                    TimeDetails.isTestCompleted = true;
                    _dbContext.SaveChanges();
                }


                // Runs only after the scores and the completion flag are saved, so the procedure
                // sees them.
                using (var db = new UpdateGlobalMean(Common.GetEntityConnectionString("UpdateGlobalMeanModel")))
                {
                    // Call the stored procedure function
                    db.extUpdateGlobalMean(TestsetId, UserId);

                }

                return "sucess";
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return "failed";
            }
        }

        /// <summary>
        /// Inserts when scoreId is zero or negative, otherwise updates the row with that id. The
        /// update changes only testSetId and score; questionId and userTestId stay as stored.
        /// Returns the written id, or 0 when no row matches or an error occurs, so 0 means nothing
        /// was written.
        /// </summary>
        public int SetScore(ScoreModel model, out string Error, out string StackTrace)
        {
            // Created before the try block, so a failure constructing the context reaches the
            // caller instead of the out parameters.
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (!(model.scoreId > 0))
                {
                    var newScore = new DAL.EntityModel.Score
                    {
                        scoreId = model.scoreId,
                        testSetId = model.testSetId,
                        questionId = model.questionId,
                        userTestId = model.userTestId,
                        score1 = model.score,
                    };
                    _dbContext.Scores.Add(newScore);
                    _dbContext.SaveChanges();
                    // Reads the id from the entity after SaveChanges, which is where a
                    // database-generated key appears.
                    return Convert.ToInt32(newScore.scoreId);
                }
                DAL.EntityModel.Score score =
                    _dbContext.Scores.Where(s => s.scoreId == model.scoreId).FirstOrDefault();
                if (score != null)
                {
                    score.scoreId = model.scoreId;
                    score.testSetId = model.testSetId;
                    score.score1 = model.score;

                    _dbContext.SaveChanges();
                    return model.scoreId;
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return 0;
        }

        /// <summary>
        /// Loads every Score row and maps it to a ScoreModel; userTestId is not copied.
        /// AsEnumerable moves the projection into memory, where Convert.ToInt32 can run. An empty
        /// table gives an empty list, and an error gives null.
        /// </summary>
        public List<ScoreModel> GetScoreList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            List<ScoreModel> modelList = null;
            try
            {
                modelList = _dbContext.Scores.AsEnumerable().Select(ps => new ScoreModel()
                {
                    scoreId = Convert.ToInt32(ps.scoreId),
                    testSetId = Convert.ToInt32(ps.testSetId),
                    questionId = Convert.ToInt32(ps.questionId),
                    score = ps.score1,
                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return modelList;
        }

        /// <summary>
        /// Runs the same query and mapping as GetScoreList, returning every Score row with no
        /// further filter.
        /// </summary>
        public List<ScoreModel> GetActiveScoreList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<ScoreModel> modelList = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                modelList = _dbContext.Scores.AsEnumerable().Select(ps => new ScoreModel()
                {
                    scoreId = Convert.ToInt32(ps.scoreId),
                    testSetId = Convert.ToInt32(ps.testSetId),
                    questionId = Convert.ToInt32(ps.questionId),
                    score = ps.score1,
                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return modelList;
        }

        /// <summary>
        /// Because Where follows AsEnumerable, every row is loaded and the id is matched in memory;
        /// the result is a list that is empty when no row matches.
        /// </summary>
        public List<ScoreModel> GetScore(int scoreId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<ScoreModel> modelList = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                modelList = _dbContext.Scores.AsEnumerable().Where(m => m.scoreId == scoreId).Select(ps => new ScoreModel()
                {
                    scoreId = Convert.ToInt32(ps.scoreId),
                    testSetId = Convert.ToInt32(ps.testSetId),
                    questionId = Convert.ToInt32(ps.questionId),
                    score = ps.score1,
                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return modelList;
        }

        /// <summary>
        /// Removes the row only when scoreId is positive and a row with that id exists, and returns
        /// that id; all other cases, errors included, return 0.
        /// </summary>
        public int DeleteScore(ScoreModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.scoreId > 0)
                {
                    DAL.EntityModel.Score score =
                        _dbContext.Scores.Where(s => s.scoreId == model.scoreId).FirstOrDefault();
                    if (score != null)
                    {
                        _dbContext.Scores.Remove(score);
                        _dbContext.SaveChanges();
                        return model.scoreId;
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return 0;
        }

        /// <summary>
        /// Calls extGetUserScore, which yields three result sets read in order, and copies each
        /// into a list, since an ObjectResult can be enumerated only once. The monochronic and
        /// polychronic rows are then split into four lists each by GroupType.
        /// </summary>
        public UserReports GetUserScore(int userTestId, out string Error, out string StackTrace)
        {
            List<GetUserScore_Result> UserScore = new List<GetUserScore_Result>();
            List<GetUserScoreMonochronicCalculation_Result> UserScoreMonochronicCalculation = new List<GetUserScoreMonochronicCalculation_Result>();
            List<GetUserScorePolychronicCalculation_Result> UserScorePolychronicCalculation = new List<GetUserScorePolychronicCalculation_Result>();
            Error = string.Empty;
            StackTrace = string.Empty;
            var userReports = new UserReports();
            try
            {
                ObjectResult<GetUserScore_Result> resultSet1;
                ObjectResult<GetUserScoreMonochronicCalculation_Result> resultSet2;
                ObjectResult<GetUserScorePolychronicCalculation_Result> resultSet3;
                using (var db = new GetUserScore(Common.GetEntityConnectionString("GetUserScoreModel")))
                {
                    // Call the stored procedure function
                    resultSet1 = db.extGetUserScore(userTestId);
                    // The first set is read in full before GetNextResult is called, following the
                    // order in which the procedure returns its sets.
                    foreach (GetUserScore_Result p in resultSet1)
                    {
                        UserScore.Add(p);
                    }

                    // GetNextResult advances to the next result set and maps its rows to the given
                    // type.
                    resultSet2 = resultSet1.GetNextResult<GetUserScoreMonochronicCalculation_Result>();
                    if(resultSet2!=null)
                    {
                        foreach (GetUserScoreMonochronicCalculation_Result p in resultSet2)
                        {
                            UserScoreMonochronicCalculation.Add(p);
                        }
                    }
                   

                    resultSet3 = resultSet2.GetNextResult<GetUserScorePolychronicCalculation_Result>();
                    if(resultSet3!=null)
                    {
                        foreach (GetUserScorePolychronicCalculation_Result p in resultSet3)
                        {
                            UserScorePolychronicCalculation.Add(p);
                        }
                    }
                    

                }

                userReports.UserScore = UserScore;
                // GroupType must match exactly and case-sensitively, so a row with "critical" or
                // any other value appears in none of the four lists.
                userReports.UserScoreMonochronicCalculationCritical = UserScoreMonochronicCalculation.Where(m => m.GroupType == "Critical").ToList();
                userReports.UserScoreMonochronicCalculationStrategic = UserScoreMonochronicCalculation.Where(m => m.GroupType == "Strategic").ToList();
                userReports.UserScoreMonochronicCalculationAcquisition = UserScoreMonochronicCalculation.Where(m => m.GroupType == "Acquisition").ToList();
                userReports.UserScoreMonochronicCalculationLeverage = UserScoreMonochronicCalculation.Where(m => m.GroupType == "Leverage").ToList();


                userReports.UserScorePolychronicCalculationCritical = UserScorePolychronicCalculation.Where(m => m.GroupType == "Critical").ToList();
                userReports.UserScorePolychronicCalculationStrategic = UserScorePolychronicCalculation.Where(m => m.GroupType == "Strategic").ToList();
                userReports.UserScorePolychronicCalculationAcquisition = UserScorePolychronicCalculation.Where(m => m.GroupType == "Acquisition").ToList();
                userReports.UserScorePolychronicCalculationLeverage = UserScorePolychronicCalculation.Where(m => m.GroupType == "Leverage").ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            // Returned even after an error; because the assignments come after the procedure
            // block, every list is then still null.
            return userReports;
        }
    }
}
