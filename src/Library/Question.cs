/*
 * Reads and writes question rows through the Entity Framework context and maps them to
 * QuestionModel objects. Each public method first creates its own context, then catches any
 * exception, copies its message and trace into the Error and StackTrace out parameters, and
 * returns 0, null, or a wrapper whose lists are null, rather than throwing. Write methods return
 * the affected question id or 0. Read methods project the entity columns, and most also add the
 * group name and type text. The two search methods bundle their results into a
 * TupleTestQuestionModel.
 */
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RedSheetDataLayer.Library
{
    public class Question
    {
        /// <summary>
        /// Each public method replaces this with a fresh context, so entities tracked by one call
        /// are not carried into the next.
        /// </summary>
        private RedSheetEntities _dbContext;
        /// <summary>
        /// Builds a new context on every call rather than returning _dbContext; callers store the
        /// result themselves.
        /// </summary>
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// Inserts when QuestionId is zero or negative, otherwise updates the matching row. Returns
        /// the new or existing id, or 0 when the id matches no row or saving throws; a 0 with an
        /// empty Error means the row was missing.
        /// </summary>
        public int setQuestion(QuestionModel model, out string Error, out string StackTrace)
        {
            DAL.EntityModel.Question question;
            _dbContext = GetDbContext();

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // For example, QuestionId 0 or -1 creates a new row, while 42 updates row 42 if it
                // exists.
                if (model.QuestionId <= 0)
                {
                    question = new DAL.EntityModel.Question();
                    question.groupId = model.GroupId;
                    question.question1 = model.Question;
                    question.questionTypeId = model.QuestionTypeId;
                    question.isActive = model.isActive;
                    question.createdDate = model.CreatedDate;
                    question.lastUpdated = model.LastUpdated;
                    question.createdBy = model.CreatedBy;
                    question.updatedBy = model.UpdatedBy;

                    _dbContext.Questions.Add(question);
                    // SaveChanges fills in the generated key on the entity, which is why
                    // questionId is read only after this call.
                    _dbContext.SaveChanges();

                    return Convert.ToInt32(question.questionId);
                }
                else
                {
                    // On update createdDate and createdBy are not copied from the model, so the
                    // values written at insert time stay as they were.
                    question = _dbContext.Questions.Where(s => s.questionId == model.QuestionId).FirstOrDefault();
                    if (question != null)
                    {
                        question.groupId = model.GroupId;
                        question.question1 = model.Question;
                        question.questionTypeId = model.QuestionTypeId;
                        question.isActive = model.isActive;
                        question.lastUpdated = model.LastUpdated;
                        question.updatedBy = model.UpdatedBy;

                        _dbContext.SaveChanges();
                        return model.QuestionId;
                    }

                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            // Reached when the update id matched no row or when an exception was caught.
            return 0;
        }

        /// <summary>
        /// Returns every question, active or not, with its group name and type text, or null if the
        /// query throws.
        /// </summary>
        public List<QuestionModel> GetQuestionList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionModel> retVal = null;

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                // AsEnumerable makes the projection run in memory, so the whole table is loaded
                // and Convert and the Group and QuestionType reads happen row by row; a row with a
                // null Group or QuestionType throws here and the catch leaves retVal null.
                retVal = (from ps in _dbContext.Questions.AsEnumerable()
                          select new QuestionModel()
                          {
                              QuestionId = Convert.ToInt32(ps.questionId),
                              GroupId = ps.groupId,
                              Question = ps.question1,
                              QuestionTypeId = ps.questionTypeId,
                              isActive = ps.isActive,
                              CreatedDate = ps.createdDate,
                              LastUpdated = ps.lastUpdated,
                              CreatedBy = ps.createdBy,
                              UpdatedBy = ps.updatedBy,
                              GroupName = ps.Group.groupName,
                              QuestionType = ps.QuestionType.type
                          })
                          .ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return retVal;
        }

        #region Public Methods

        /// <summary>
        /// Uses the same projection as GetQuestionList but keeps only rows whose isActive equals
        /// true, so a false or null flag is left out.
        /// </summary>
        public List<QuestionModel> GetActiveQuestionList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionModel> retVal = null;

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                retVal = (from ps in _dbContext.Questions.AsEnumerable()
                          where ps.isActive == true
                          select new QuestionModel()
                          {
                              QuestionId = Convert.ToInt32(ps.questionId),
                              GroupId = ps.groupId,
                              Question = ps.question1,
                              QuestionTypeId = ps.questionTypeId,
                              isActive = ps.isActive,
                              CreatedDate = ps.createdDate,
                              LastUpdated = ps.lastUpdated,
                              CreatedBy = ps.createdBy,
                              UpdatedBy = ps.updatedBy,
                              GroupName = ps.Group.groupName,
                              QuestionType = ps.QuestionType.type
                          })
                          .ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return retVal;
        }

        /// <summary>
        /// Searches active questions by text, group and type, and also loads the links already
        /// attached to TestId, so a caller can tell which results are selected for that test.
        /// </summary>
        public TupleTestQuestionModel GetActiveQuestionListwithSearch(int TestId, string searchKeyWork, int? groupId, int? QuestionTypeId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;
            // 0 means no filter: a null groupId stays 0 and the "_groupId == 0" branch lets every
            // group through, while groupId 5 keeps only group 5. Question type works the same way,
            // and an explicit 0 behaves like null.
            int _groupId = 0;
            int _questionTypeId = 0;

            if (groupId.HasValue)
                _groupId = groupId.Value;
            if (QuestionTypeId.HasValue)
                _questionTypeId = QuestionTypeId.Value;

            //Question retVal
            List<QuestionModel> retVallQuestion = null;
            //Selected List
            List<TestQuestionModel> retVallTestQuestion = null;

            try
            {
                // Contains here is the in-memory string test, so matching is ordinal and
                // case-sensitive, and an empty keyword matches every row. A null keyword or a null
                // question text throws, and both lists are then left null.
                retVallQuestion = (from ps in _dbContext.Questions.AsEnumerable()
                                   where (((ps.isActive == true)
                                   && ps.question1.Contains(searchKeyWork))
                                   &&
                                   (ps.groupId == _groupId || (_groupId == 0))
                                   &&
                                   (ps.questionTypeId == _questionTypeId || (_questionTypeId == 0))
                                   )
                                   select new QuestionModel()
                                   {
                                       QuestionId = Convert.ToInt32(ps.questionId),
                                       GroupId = ps.groupId,
                                       Question = ps.question1,
                                       QuestionTypeId = ps.questionTypeId,
                                       isActive = ps.isActive,
                                       CreatedDate = ps.createdDate,
                                       LastUpdated = ps.lastUpdated,
                                       CreatedBy = ps.createdBy,
                                       UpdatedBy = ps.updatedBy,
                                       GroupName = ps.Group.groupName,
                                       QuestionType = ps.QuestionType.type
                                   })
                                  .ToList();

                // Runs only if the first query succeeded; an exception in either query leaves this
                // list null.
                retVallTestQuestion = (from ps in _dbContext.TestQuestions.AsEnumerable()
                                       where (ps.TestId == TestId)
                                       select new TestQuestionModel()
                                       {
                                           QuestionId = Convert.ToInt32(ps.QuestionId),
                                           TestQuestionId = Convert.ToInt32(ps.TestQuestionId),
                                           TestId = ps.TestId,
                                       })
                                .ToList();


            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            // The wrapper is built even after an error, so callers must check Error or the lists
            // for null rather than the returned object.
            TupleTestQuestionModel dbRetval = new TupleTestQuestionModel { AllQuestionModel = retVallQuestion, SelectedQuestionModel = retVallTestQuestion };

            return dbRetval;
        }

        /// <summary>
        /// Runs the same text, group and type filter as GetActiveQuestionListwithSearch but keeps
        /// inactive questions and leaves SelectedQuestionModel null.
        /// </summary>
        public TupleTestQuestionModel GetQuestionListwithSearch(string searchKeyWork, int? groupId, int? QuestionTypeId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;

            // 0 means no filter, as in the active search: null becomes 0 and every group or type
            // passes.
            int _groupId = 0;
            int _questionTypeId = 0;

            if (groupId.HasValue)
                _groupId = groupId.Value;
            if (QuestionTypeId.HasValue)
                _questionTypeId = QuestionTypeId.Value;

            //Question retVal
            List<QuestionModel> retVallQuestion = null;

            try
            {
                retVallQuestion = (from ps in _dbContext.Questions.AsEnumerable()
                                   where ((ps.question1.Contains(searchKeyWork))
                                   &&
                                   (ps.groupId == _groupId || (_groupId == 0))
                                   &&
                                   (ps.questionTypeId == _questionTypeId || (_questionTypeId == 0))
                                   )
                                   select new QuestionModel()
                                   {
                                       QuestionId = Convert.ToInt32(ps.questionId),
                                       GroupId = ps.groupId,
                                       Question = ps.question1,
                                       QuestionTypeId = ps.questionTypeId,
                                       isActive = ps.isActive,
                                       CreatedDate = ps.createdDate,
                                       LastUpdated = ps.lastUpdated,
                                       CreatedBy = ps.createdBy,
                                       UpdatedBy = ps.updatedBy,
                                       GroupName = ps.Group.groupName,
                                       QuestionType = ps.QuestionType.type
                                   })
                                  .ToList();


            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            TupleTestQuestionModel dbRetval = new TupleTestQuestionModel { AllQuestionModel = retVallQuestion };

            return dbRetval;
        }
        /// <summary>
        /// Returns a list of the rows with the given id, which is empty when none match; GroupName
        /// and QuestionType are left unset here.
        /// </summary>
        public List<QuestionModel> GetQuestion(int questionId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionModel> retVal = null;

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;


            try
            {
                retVal = (from ps in _dbContext.Questions.AsEnumerable()
                          where (ps.questionId == questionId)
                          select new QuestionModel()
                          {
                              QuestionId = Convert.ToInt32(ps.questionId),
                              GroupId = ps.groupId,
                              Question = ps.question1,
                              QuestionTypeId = ps.questionTypeId,
                              isActive = ps.isActive,
                              CreatedDate = ps.createdDate,
                              LastUpdated = ps.lastUpdated,
                              CreatedBy = ps.createdBy,
                              UpdatedBy = ps.updatedBy,
                          })
                          .ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return retVal;
        }

        /// <summary>
        /// Does not delete anything. It stores the opposite of model.isActive and returns the id,
        /// or returns 0 when the id is not positive, matches no row, or saving fails.
        /// </summary>
        public int RemoveQuestion(QuestionModel model, out string Error, out string StackTrace)
        {
            DAL.EntityModel.Question question;
            _dbContext = GetDbContext();

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.QuestionId > 0)
                {
                    question = _dbContext.Questions.Where(s => s.questionId == model.QuestionId).FirstOrDefault();
                    if (question != null)
                    {
                        // For example, a model.isActive of true stores false, and false or null
                        // stores true, so the caller passes the current state in order to flip it.
                        question.isActive = model.isActive == true ? false : true;
                        _dbContext.SaveChanges();
                        return model.QuestionId;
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
        /// Removes the row only when no TestQuestions or Scores row refers to it. Otherwise it
        /// returns 0 with Error empty, the same result as when the id is not found.
        /// </summary>
        public int DeleteQuestion(QuestionModel model, out string Error, out string StackTrace)
        {
            DAL.EntityModel.Question question;
            _dbContext = GetDbContext();

            //** Reset error and stack trace
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.QuestionId > 0)
                {
                    question = _dbContext.Questions.Where(s => s.questionId == model.QuestionId).FirstOrDefault();
                    if (question != null)
                    {
                        List<DAL.EntityModel.TestQuestion> testQuestion;
                        List<DAL.EntityModel.Score> score;

                        testQuestion = _dbContext.TestQuestions.Where(p => p.QuestionId == model.QuestionId).ToList();
                        score = _dbContext.Scores.Where(p => p.questionId == model.QuestionId).ToList();

                        // A single reference from any test link or score is enough to block the
                        // removal. Both lists are loaded in full only to test their counts.
                        if (testQuestion.Count > 0 || score.Count > 0)
                        {
                            return 0;
                        }
                        else
                        {
                            _dbContext.Questions.Remove(question);
                            _dbContext.SaveChanges();
                            return model.QuestionId;
                        }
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
        #endregion
    }
}
