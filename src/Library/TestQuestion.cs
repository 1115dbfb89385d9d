/*
 * Manages the rows that link tests to questions, using Entity Framework through RedSheetEntities.
 * Every data method first puts a fresh context into _dbContext, then catches any exception and
 * reports it through the Error and StackTrace out parameters rather than throwing. On failure,
 * methods fall back to 0, null, an empty list or "failed". GetUserTestQuestionList loads one
 * test's questions with their names and types, numbers them, works out the page count and returns
 * a single PagedList page. GetTestQuestionControl loads the active question types and groups into
 * a TupleModel.
 */
using PagedList;
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RedSheetDataLayer.Library
{
    public class TestQuestion
    {
        /// <summary>
        /// Reassigned at the start of every data method, so it holds only the context of the latest
        /// call on this instance.
        /// </summary>
        private RedSheetEntities _dbContext;
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// Inserts when TestQuestionId is 0 or less, otherwise updates. Returns the row's id, or 0
        /// when the update target is missing or an exception is caught.
        /// </summary>
        public int SetTestQuestion(TestQuestionModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.TestQuestionId > 0)
                {
                    var t = _dbContext.TestQuestions.Where(s => s.TestQuestionId == model.TestQuestionId).FirstOrDefault();
                    if (t != null)
                    {
                        t.TestId = model.TestId;
                        t.QuestionId = model.QuestionId;
                        _dbContext.SaveChanges();
                        // Returns the caller's id, since it matched an existing row.
                        return model.TestQuestionId;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    var t = new DAL.EntityModel.TestQuestion();
                    t.TestId = model.TestId;
                    t.QuestionId = model.QuestionId;
                    _dbContext.TestQuestions.Add(t);
                    _dbContext.SaveChanges();
                    // The generated key is read only after SaveChanges has written the row.
                    return Convert.ToInt32(t.TestQuestionId);
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return 0;
        }

        public List<TestQuestionModel> GetTestQuestionList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            // Stays null when the query throws, so callers get null on error and a list, possibly
            // empty, otherwise.
            List<TestQuestionModel> testQuestions = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                testQuestions = _dbContext.TestQuestions.AsEnumerable().Select(ps => new TestQuestionModel()
                {
                    TestQuestionId = Convert.ToInt32(ps.TestQuestionId),
                    TestId = ps.TestId,
                    QuestionId = Convert.ToInt32(ps.QuestionId),
                }).ToList<TestQuestionModel>();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return testQuestions;
        }

        /// <summary>
        /// Maps every row with the same projection as GetTestQuestionList, with no extra filter.
        /// </summary>
        public List<TestQuestionModel> GetActiveTestQuestionList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestQuestionModel> testQuestions = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                testQuestions = _dbContext.TestQuestions.AsEnumerable().Select(ps => new TestQuestionModel()
                {
                    TestQuestionId = Convert.ToInt32(ps.TestQuestionId),
                    TestId = ps.TestId,
                    QuestionId = Convert.ToInt32(ps.QuestionId),
                }).ToList<TestQuestionModel>();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return testQuestions;
        }

        /// <summary>
        /// Returns one page of a test's questions. RecordCount is the test's total row count.
        /// pageIndex goes to PagedList as a one-based page number, so a value below 1 throws, and
        /// the catch leaves an empty list.
        /// </summary>
        public List<TestQuestionModel> GetUserTestQuestionList(int userId, int testId,int pageIndex, int pageSize, out int RecordCount, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestQuestionModel> testQuestions = null;
            List<TestQuestionModel> ret = new List<TestQuestionModel>();
            Error = string.Empty;
            StackTrace = string.Empty;
            RecordCount = 0;
            try
            {
                // Counter numbers rows from 1 across the whole test before paging, so with
                // pageSize 10 the second page starts at 11.
                int count = 1;
                // AsEnumerable pulls every TestQuestions row into memory, then filters by testId
                // there. Test, Question and QuestionType are read per row through navigation
                // properties, and a null type value becomes 0.
                testQuestions = _dbContext.TestQuestions.AsEnumerable().Where(m=>m.TestId == testId).Select(ps => new TestQuestionModel()
                {
                    Counter = count++,
                    TestQuestionId = Convert.ToInt32(ps.TestQuestionId),
                    TestId = ps.TestId,
                    QuestionId = Convert.ToInt32(ps.QuestionId),
                    TestName = ps.Test.TestName,
                    QuestionName = ps.Question.question1,
                    QuestionTypeID = ps.Question.questionTypeId,
                    QuestionType = ps.Question.QuestionType.type,
                    QuestionTypeValue = ps.Question.QuestionType.value ?? 0,
                }).ToList<TestQuestionModel>();

                // Counted before paging, so it is the test's total and not the page size.
                RecordCount = testQuestions.Count;
                PagedList.IPagedList<TestQuestionModel> pagedTestQuestions = null;

                // With no rows, pagedTestQuestions stays null and the empty ret list is returned.
                if (testQuestions.Count() > 0)
                {
                    int Page = 0;
                    // Page count is the ceiling of count / pageSize. For example, 23 rows with
                    // pageSize 10 give 3 pages, and 20 rows give 2. A pageSize of 0 throws here,
                    // the catch fills Error, and an empty list is returned.
                    decimal pc = Math.Ceiling((decimal)testQuestions.Count() / pageSize);
                    // If the text has a fractional part above zero, one is added to the whole
                    // part, otherwise the whole part is used. For 23 rows and pageSize 10, pc is
                    // 3, so Page becomes 3 whether the text is "3" or "3.0".
                    string[] parts = pc.ToString().Split('.');
                    if (parts.Length > 1)
                    {
                        if (Convert.ToInt32(parts[1]) > 0)
                        {
                            Page = Convert.ToInt32(parts[0]) + 1;
                        }
                        else
                        {
                            Page = Convert.ToInt32(parts[0]);
                        }
                    }
                    else
                    {
                        Page = (int)pc;
                    }

                    // Every row, on whichever page, carries the same total and page count.
                    foreach (var item in testQuestions)
                    {
                        item.TotalResult = testQuestions.Count();
                        item.Page = Page;
                    }
                    pagedTestQuestions = testQuestions.ToPagedList<TestQuestionModel>(pageIndex, pageSize);
                }
                if (pagedTestQuestions != null)
                {
                    ret = pagedTestQuestions.ToList<TestQuestionModel>();
                }
                return ret.ToList<TestQuestionModel>();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return ret.ToList<TestQuestionModel>();
        }
        /// <summary>
        /// Returns a list with zero or one row for the id, or null if the query throws.
        /// </summary>
        public List<TestQuestionModel> GetTestQuestion(int testQuestionId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestQuestionModel> testQuestions = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                testQuestions = _dbContext.TestQuestions.AsEnumerable().Where(m => m.TestQuestionId == testQuestionId).Select(ps => new TestQuestionModel()
                {
                    TestQuestionId = Convert.ToInt32(ps.TestQuestionId),
                    TestId = ps.TestId,
                    QuestionId = Convert.ToInt32(ps.QuestionId),
                }).ToList<TestQuestionModel>();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return testQuestions;
        }

        /// <summary>
        /// Returns "sucess" or "failed" as text and reports failures through Error.
        /// </summary>
        public string DeleteTestAllQuestion(int TestID, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            // This lookup runs before the try, so a failure while loading the rows throws to the
            // caller instead of filling Error.
            var t = _dbContext.TestQuestions.Where(x=>x.TestId == TestID).ToList();
            try
            {
                foreach (var item in t)
                {
                    if (item != null)
                    {
                        _dbContext.TestQuestions.Remove(item);
                        // Saves after each removal, so if a later save throws, the rows removed
                        // before it stay deleted.
                        _dbContext.SaveChanges();
                    }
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
        /// For each question id, removes the first row that matches both the test and that
        /// question. Returns 0 in every case, so only Error shows a failure.
        /// </summary>
        public int DeleteTestQuestionByQuestionId(QuestionSetData obj, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                // A null QuestionIds throws here, inside the try, and is reported through Error.
                if (obj.QuestionIds.Count() > 0)
                {
                    foreach (string questID in obj.QuestionIds)
                    {
                        // A non-numeric id throws here. Because SaveChanges comes only after the
                        // loop, none of the removals from this call are then saved.
                        long _questID = Convert.ToInt64(questID);
                        var t = _dbContext.TestQuestions.Where(s => s.TestId == obj.TestID && s.QuestionId == _questID).FirstOrDefault();
                        if (t != null)
                        {
                            _dbContext.TestQuestions.Remove(t);
                        }
                    }
                    _dbContext.SaveChanges();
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
        /// An id of 0 or less skips the lookup and returns 0. A found row is deleted and its id is
        /// returned.
        /// </summary>
        public int DeleteTestQuestion(TestQuestionModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.TestQuestionId > 0)
                {
                    var t = _dbContext.TestQuestions.Where(s => s.TestQuestionId == model.TestQuestionId).FirstOrDefault();
                    if (t != null)
                    {
                        _dbContext.TestQuestions.Remove(t);
                        _dbContext.SaveChanges();
                        return model.TestQuestionId;
                    }
                    else
                    {
                        return 0;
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
        /// Both lists are assigned only after both queries succeed, so a failure in either leaves
        /// both tuple properties null.
        /// </summary>
        public TupleModel GetTestQuestionControl(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionTypeModel> QuestionTypeList = null;
            var tuple = new TupleModel();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                QuestionTypeList = _dbContext.QuestionTypes.AsEnumerable().Where(m => m.isActive == true).Select(ps => new QuestionTypeModel()
                {
                    questionTypeId = ps.questionTypeId,
                    type = ps.type,
                    value = ps.value,
                    isActive = ps.isActive,
                }).ToList<QuestionTypeModel>();

                // The group query runs on a second fresh context, which replaces the one used for
                // the question types.
                _dbContext = GetDbContext();
                List<GroupModel> GroupList = null;
                GroupList = _dbContext.Groups.AsEnumerable().Where(m => m.isActive == true).Select(ps => new GroupModel()
                {
                    GroupID = ps.groupId,
                    GroupName = ps.groupName,
                    isActive = ps.isActive,
                }).ToList<GroupModel>();

                tuple.GroupModel = GroupList;
                tuple.QuestionTypeModel = QuestionTypeList;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return tuple;
        }
    }

    /// <summary>
    /// Carries the active groups and active question types that GetTestQuestionControl loads
    /// together for one call.
    /// </summary>
    public class TupleModel
    {
        public List<GroupModel> GroupModel
        {
            get;
            set;
        }

        public List<QuestionTypeModel> QuestionTypeModel
        {
            get;
            set;
        }
    }
}
