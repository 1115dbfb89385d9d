/*
 * Data access for test sets, user-test assignments, users and scores through the Entity Framework
 * context RedSheetEntities. Each method first puts a new context in the shared _dbContext field,
 * then runs one query or change against it. Errors never escape: the exception's message and stack
 * trace go into the out parameters, and the return value falls back to 0, -1, null or "failed".
 * Most list reads call AsEnumerable before filtering, so the whole table is loaded and filtered in
 * memory. The write methods return the affected row's id, and 0 when nothing was written.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RedSheetDataLayer.DAL.Context;
using RedSheetDataLayer.Models;
using PagedList;
using RedSheetDataLayer.DAL.EntityModel;

namespace RedSheetDataLayer.Library
{
    public class UserTest
    {
        /// <summary>
        /// Every data method below reassigns this field from GetDbContext before using it, so
        /// tracked entities never carry over from one call to the next.
        /// </summary>
        RedSheetEntities _dbContext;

        /// <summary>
        /// Each call returns a separate context, so no change tracking is shared between the
        /// methods that call it.
        /// </summary>
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        #region Test Set
        /// <summary>
        /// Add Test Set
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public int SetTestset(TestSetModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // A TestSetId of 0 or below means insert, and anything above means update. The
                // update branch leaves createdDate and createdBy as they were.
                if (model.TestSetId <= 0)
                {
                    TestSet testset = new TestSet();
                    testset.testId = model.TestId;
                    testset.startDate = model.startDate;
                    testset.endDate = model.endDate;
                    testset.createdDate = model.createdDate;
                    testset.createdBy = model.createdBy;
                    _dbContext.TestSets.Add(testset);
                    _dbContext.SaveChanges();
                    // The id is read after SaveChanges so it holds the key the save produced.
                    // Convert.ToInt32 throws when that key is outside int range; the catch then
                    // returns 0 even though the row was saved.
                    return Convert.ToInt32(testset.testSetId);
                }
                else
                {
                    // A missing id skips the if and falls through to the final return 0, with
                    // Error left empty.
                    var testset = _dbContext.TestSets.Where(s => s.testSetId == model.TestSetId).FirstOrDefault();
                    if (testset != null)
                    {
                        testset.testId = model.TestId;
                        testset.startDate = model.startDate;
                        testset.endDate = model.endDate;
                        _dbContext.SaveChanges();
                        return model.TestSetId;
                    }
                }

            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            // A 0 result means either not found or an exception; only the second case sets Error.
            return 0;
        }
        #endregion

        #region User Test
        /// <summary>
        /// Add User Test
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public int SetUserTestInfo(UserTestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Looks up the assignment by the pair of test set and user, and takes the first
                // match if several exist.
                var usertest = _dbContext.UserTests.Where(s => s.testSetId == model.testSetId && s.userId == model.userId).FirstOrDefault();
                if (usertest != null)
                {
                    // Starting a test sets taken to true and completed to false, stamps local
                    // DateTime.Now and resets the duration to 0. A test already completed is
                    // reopened the same way.
                    usertest.isTestTaken = true;
                    usertest.isTestCompleted = false;
                    usertest.testTekenDate = DateTime.Now;
                    usertest.testDurationMin = 0;
                    _dbContext.SaveChanges();
                    return Convert.ToInt32(usertest.userTestId);
                }
                // Returns 0 when the user has no assignment for that test set; no row is created
                // here.
                return 0;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return 0;
            }
        }

        public int SetUserTest(UserTestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // An insert sets only userId and testSetId, so the taken and completed flags, the
                // date and the duration keep their store defaults until SetUserTestInfo runs.
                if (model.userTestId <= 0)
                {
                    DAL.EntityModel.UserTest usertest = new DAL.EntityModel.UserTest();
                    usertest.userId = model.userId;
            
                    usertest.testSetId = model.testSetId;
            
                    _dbContext.UserTests.Add(usertest);
                    _dbContext.SaveChanges();
                    return Convert.ToInt32(usertest.userTestId);
                }
                else
                {
                    // An update may move an existing assignment to another user or test set. An
                    // unknown id falls through to return 0.
                    var usertest = _dbContext.UserTests.Where(s => s.userTestId == model.userTestId).FirstOrDefault();
                    if (usertest != null)
                    {
                        usertest.userId = model.userId;
                        usertest.testSetId = model.testSetId;
            
                        _dbContext.SaveChanges();
                        return model.userTestId;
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

        public int ScoreforTestsetId(int testsetid, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Count runs on the IQueryable, so the database counts the Score rows instead of
                // loading them. An error also returns 0, so only Error tells a failure from an
                // empty result.
                return _dbContext.Scores.Where(m => m.testSetId == testsetid).Count();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return 0;
            }
        }

        public int SetPDFForUserTest(UserTestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Ids of 0 or below return 0 without querying, because this method only updates
                // existing assignments.
                if (model.userTestId > 0)
                {
                    var usertest = _dbContext.UserTests.Where(s => s.userTestId == model.userTestId).FirstOrDefault();
                    if (usertest != null)
                    {
                        // Only the PDF path and the generate flag change; the other columns of the
                        // row stay as they are.
                        usertest.Pdfpath = model.Pdfpath;
                        usertest.IsGenrate = model.IsGenrate;
                        _dbContext.SaveChanges();
                        return model.userTestId;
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

        #region Test Set
        /// <summary>
        /// Get TestSet List
        /// </summary>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public List<TestSetModel> GetTestSetList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestSetModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // AsEnumerable loads every test set before the projection runs. Reading
                // ps.Test.TestName throws for a row without a related Test; the catch then leaves
                // Data null.
                Data = _dbContext.TestSets.AsEnumerable().Select(ps => new TestSetModel()
                {
                    TestSetId = Convert.ToInt32(ps.testSetId),
                    TestName=ps.Test.TestName,
                    TestId=ps.testId,
                    startDate=ps.startDate,
                    endDate=ps.endDate,
                    createdDate=ps.createdDate,
                    createdBy=ps.createdBy
                }
                   ).ToList();
                return Data;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            // Null means failure; a table with no rows gives an empty list instead.
            return Data;
        }
        #endregion

        #region User Test
        /// <summary>
        /// Get User Test by UserID
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public List<UserTestModel> GetUserTestByUserID(int userId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserTestModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Null taken and completed flags are mapped to false first, so the later null
                // checks in the filter never match.
                Data = _dbContext.UserTests.AsEnumerable().Where(m=>m.userId==userId).Select(ps => new UserTestModel()
                {
                    userTestId = Convert.ToInt32(ps.userTestId),
                    TestName = ps.TestSet.Test.TestName,
                    TestId = ps.TestSet.testId,
                    testSetId = Convert.ToInt32(ps.TestSet.testSetId),
                    startDate = Convert.ToString(ps.TestSet.startDate),
                    endDate = Convert.ToString(ps.TestSet.endDate),
                    createdBy=ps.TestSet.createdBy,
                    userId=Convert.ToInt32(ps.userId),
                    isTestCompleted=ps.isTestCompleted==null?false:ps.isTestCompleted,
                    isTestTaken = ps.isTestTaken == null ? false : ps.isTestTaken
                    
                }
                   ).Where(m => DateTime.Now >= Convert.ToDateTime(m.startDate) && DateTime.Now < Convert.ToDateTime(m.endDate).AddDays(1) && (m.isTestTaken == false || m.isTestTaken == null) && (m.isTestCompleted == false || m.isTestCompleted == null)).ToList();
                return Data;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }

        public List<UserTestModel> GetUserTestForUserID(int userId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserTestModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Uses the same projection as GetUserTestByUserID without the date and status
                // filter, and adds the taken date as a string, or "" when it has none.
                Data = _dbContext.UserTests.AsEnumerable().Where(m => m.userId == userId).Select(ps => new UserTestModel()
                {
                    userTestId = Convert.ToInt32(ps.userTestId),
                    TestName = ps.TestSet.Test.TestName,
                    TestId = ps.TestSet.testId,
                    testSetId = Convert.ToInt32(ps.TestSet.testSetId),
                    startDate = Convert.ToString(ps.TestSet.startDate),
                    endDate = Convert.ToString(ps.TestSet.endDate),
                    createdBy = ps.TestSet.createdBy,
                    userId = Convert.ToInt32(ps.userId),
                    isTestCompleted = ps.isTestCompleted == null ? false : ps.isTestCompleted,
                    isTestTaken = ps.isTestTaken == null ? false : ps.isTestTaken,
                    TestTakenDate = !string.IsNullOrEmpty(Convert.ToString(ps.testTekenDate)) ? Convert.ToString(ps.testTekenDate) : ""

                }
                   ).ToList();
                return Data;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }

        /// <summary>
        /// Get User Id by global Id, adding the user when not found
        /// </summary>
        /// <param name="globalId"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public int GetUserIdByglobalId(string globalId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserIdModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // A globalId that does not parse as a Guid, or is null, throws inside the filter
                // and ends in the catch, which returns -1. All users are loaded and then compared
                // in memory.
                Data = _dbContext.Users.AsEnumerable().Where(m => m.globalId == new Guid(globalId)).Select(ps => new UserIdModel()
                    {
                        UserId = Convert.ToInt32(ps.userId),
                    }
                    ).ToList();
                if (Data.Count > 0)
                {
                    // When several users share the Guid, the first one loaded wins.
                    return Data.FirstOrDefault().UserId;
                }
                else
                {
                    // When no user matches, one is created with the current local time and
                    // userTypeId 1, so repeat calls with the same Guid return the same id.
                    DAL.EntityModel.User user = new DAL.EntityModel.User();
                    user.globalId = new Guid(globalId);
                    user.createdDate = DateTime.Now;
                    user.userTypeId = 1;
                    _dbContext.Users.Add(user);
                    _dbContext.SaveChanges();
                    return Convert.ToInt32(user.userId);
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                // -1 marks failure here, unlike the 0 used by the other int methods.
                return -1;
            }
        }

        #endregion

        #region Test Set
        /// <summary>
        /// List Test Set by  Test Id 
        /// </summary>
        /// <param name="testId"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public List<TestSetModel> GetTestSetbyTestID(int testId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestSetModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Same projection as GetTestSetList, filtered to one test id and without
                // createdBy.
                Data = _dbContext.TestSets.AsEnumerable().Where(m => m.testId == testId).Select(ps => new TestSetModel()
                {
                    TestSetId = Convert.ToInt32(ps.testSetId),
                    TestId = ps.testId,
                    TestName=ps.Test.TestName,
                    startDate = ps.startDate,
                    endDate = ps.endDate,
                    createdDate = ps.createdDate
                }
                   ).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }
        #endregion

        #region User Test
        /// <summary>
        /// Get users assigned to testset 
        /// </summary>
        /// <param name="testSetId"></param>
        /// <param name="Error"></param>
        /// <param name="StackTrace"></param>
        /// <returns></returns>
        public List<UserTestModel> GetUserForTestSet(int testSetId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserTestModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Lists every assignment of the test set, whatever its status. A null duration
                // becomes 0 and a null taken date becomes "". The user's Guid is read through the
                // User navigation, so a missing related user throws and leaves Data null.
                Data = _dbContext.UserTests.AsEnumerable().Where(m => m.testSetId == testSetId).Select(ps => new UserTestModel()
                {
                    userTestId = Convert.ToInt32(ps.userTestId),
                    userId = Convert.ToInt32(ps.userId),
                    testSetId = Convert.ToInt32(ps.testSetId),
                    isTestTaken = ps.isTestTaken == null ? false : ps.isTestTaken,
                    isTestCompleted = ps.isTestCompleted == null ? false : ps.isTestCompleted,
                    DurationMin=ps.testDurationMin==null?0:ps.testDurationMin.Value,
                    TestTakenDate=(ps.testTekenDate.HasValue?ps.testTekenDate.ToString():""),
                    UserglobalId = Convert.ToString(ps.User.globalId)
                }
                   ).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }

        public int GetAvailableUserforTest(string UserId, DateTime StartDate, DateTime EndDate, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            int TotalCount = 0;
            try
            {
                // The count comes from the stored-procedure wrapper GetUserAvailableforTest. It
                // opens its own connection from the named entity connection string, and the using
                // block disposes it after the call.
                using (var sp = new GetUserAvailableforTest(Common.GetEntityConnectionString("GetUserAvailableforTestModel")))
                {
                    var exp = sp.extGetUserAvailableforTest(UserId, StartDate, EndDate);
                    // The first result row's Value is the count. Any exception leaves TotalCount
                    // at 0, which matches a real zero, so callers must check Error.
                    TotalCount = exp.FirstOrDefault().Value;
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return TotalCount;
        }

        public List<UserTestModel> GetUserTestByUser(int UserId, int testsetid, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserTestModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Both the user and the test set must match. This normally gives at most one row,
                // but any duplicates are all returned.
                Data = _dbContext.UserTests.AsEnumerable().Where(m => m.userId == UserId && m.testSetId == testsetid).Select(ps => new UserTestModel()
                {
                    userTestId = Convert.ToInt32(ps.userTestId),
                    userId = Convert.ToInt32(ps.userId),
                    testSetId = Convert.ToInt32(ps.testSetId),
                    TestId = ps.TestSet.testId,
                    TestTakenDate = (ps.testTekenDate.HasValue ? Convert.ToString(ps.testTekenDate) : ""),
                    startDate = Convert.ToString(ps.TestSet.startDate),
                    endDate = Convert.ToString(ps.TestSet.endDate),
                    createdBy = ps.TestSet.createdBy
                }
                   ).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }

        public List<UserTestModel> GetUserTest(int userTestId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserTestModel> Data = null;
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Returns only the three id fields. A missing id gives an empty list, and null is
                // returned only on error.
                Data = _dbContext.UserTests.AsEnumerable().Where(m => m.userTestId == userTestId).Select(ps => new UserTestModel()
                {
                    userTestId = Convert.ToInt32(ps.userTestId),
                    userId = Convert.ToInt32(ps.userId),
                    testSetId = Convert.ToInt32(ps.testSetId)
                }
                   ).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return Data;
        }

        public int DeleteUserTest(UserTestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {
                // Ids of 0 or below return 0 without a query; the returned id confirms that
                // exactly that row was removed.
                if (model.userTestId > 0)
                {
                    var usertest = _dbContext.UserTests.Where(s => s.userTestId == model.userTestId).FirstOrDefault();
                    if (usertest != null)
                    {
                        _dbContext.UserTests.Remove(usertest);
                        _dbContext.SaveChanges();
                        return model.userTestId;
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


        public string DeleteUserTestwithTestSetAll(int TestsetID, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {


                // Each assignment is removed and saved on its own. A failure partway leaves the
                // earlier deletions committed.
                List<DAL.EntityModel.UserTest> usertest = _dbContext.UserTests.Where(x => x.testSetId == TestsetID).ToList();
                foreach (var item in usertest)
                {
                    if (item != null)
                    {
                        _dbContext.UserTests.Remove(item);
                        _dbContext.SaveChanges();
                    }



                }
                // The test set is removed only after its assignments, because each UserTest points
                // to a TestSet. When the test set itself is missing, Remove receives null and
                // throws, so the method returns "failed" even though the assignments are already
                // gone.
                var testSet = _dbContext.TestSets.Where(x => x.testSetId == TestsetID).FirstOrDefault();
                _dbContext.TestSets.Remove(testSet);
                _dbContext.SaveChanges();
                // Callers get the literal strings "sucess" or "failed", so any comparison must use
                // exactly these spellings.
                return "sucess";

            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return "failed";
            }
        }

        public string DeleteUserTestAll(int TestsetID, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty; StackTrace = string.Empty;
            try
            {


                // Same loop as DeleteUserTestwithTestSetAll, with each removal saved separately,
                // but the test set row itself is kept.
                List<DAL.EntityModel.UserTest> usertest = _dbContext.UserTests.Where(x => x.testSetId == TestsetID).ToList();
                foreach (var item in usertest)
                {
                    if (item != null)
                    {
                        _dbContext.UserTests.Remove(item);
                        _dbContext.SaveChanges();
                    }



                }

                // Returns "sucess" even when the test set had no assignments to delete.
                return "sucess";

            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return "failed";
            }
        }

        #endregion
    }
}
