/*
 * Reads and writes Test records through the entity context, mapping each one to and from
 * TestModel. Each method except DeleteTest opens a fresh context through GetDbContext and stores
 * it in the shared _dbContext field, so tracked entities are not reused between calls. Errors are
 * not thrown to the caller. Instead, the message and stack trace come back through the out
 * parameters, and the method returns a fallback value of 0, null or -1. DeleteTest alone skips the
 * context and calls extMakeTestSetInActive on a MakeTestSetInActive object built from a named
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.DAL.Context;
using RedSheetDataLayer.Models;


namespace RedSheetDataLayer.Library
{
    public class Test
    {
        /// <summary>
        /// Overwritten at the start of every method except DeleteTest, so it holds only the context
        /// of the most recent call.
        /// </summary>
        private RedSheetEntities _dbContext;

        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// Works as an upsert: a TestId of 0 or less inserts a new record, and a positive TestId
        /// updates the existing one. Returns the record's id, or 0 if the id is not found or an
        /// exception is caught. For example, TestId 7 with no row 7 returns 0 and leaves Error
        /// empty, so the return value alone cannot separate "not found" from a failure.
        /// </summary>
        public int SetTest(TestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.TestId <= 0)
                {


                    var objDB = new DAL.EntityModel.Test();
                    objDB.TestName = model.TestName;
                    objDB.createDate = model.createdDate;
                    objDB.isActive = model.isActive;

                    _dbContext.Tests.Add(objDB);
                    _dbContext.SaveChanges();

                    // The id is read only after SaveChanges, so a key generated by the store on
                    // insert is included.
                    return objDB.testId;
                }
                else
                {
                    var objDB = _dbContext.Tests.Where(s => s.testId == model.TestId).FirstOrDefault();
                    if (objDB != null)
                    {
                        objDB.TestName = model.TestName;
                        objDB.createDate = model.createdDate;
                        objDB.isActive = model.isActive;
                        _dbContext.SaveChanges();
                        return model.TestId;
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

        public List<TestModel> GetTestList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestModel> lstTestData = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // AsEnumerable loads every row first, and the projection into TestModel then runs
                // in memory.
                lstTestData = _dbContext.Tests.AsEnumerable().Select(ps => new TestModel { TestId = ps.testId, TestName = ps.TestName, createdDate = ps.createDate, isActive = ps.isActive }).ToList();


                return lstTestData;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            // Reached only after an exception, so callers get null here rather than an empty list.
            return lstTestData;
        }
        public List<TestModel> GetActiveTestList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestModel> lstTestData = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // The isActive filter runs in memory after all rows are loaded, not inside the
                // database query.
                lstTestData = _dbContext.Tests.AsEnumerable().Where(m => m.isActive == true).Select(ps => new TestModel { TestId = ps.testId, TestName = ps.TestName, createdDate = ps.createDate, isActive = ps.isActive }).ToList();


                return lstTestData;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return lstTestData;
        }
        /// <summary>
        /// Returns a list rather than a single model; the list is empty when the id is missing or
        /// the record is inactive.
        /// </summary>
        public List<TestModel> GetTest(int testId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<TestModel> lstTestData = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                lstTestData = _dbContext.Tests.AsEnumerable().Where(m => m.isActive == true && m.testId == testId).Select(ps => new TestModel { TestId = ps.testId, TestName = ps.TestName, createdDate = ps.createDate, isActive = ps.isActive }).ToList();


                return lstTestData;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return lstTestData;


        }

        public int RemoveTest(TestModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.TestId > 0)
                {
                    var objDB = _dbContext.Tests.Where(s => s.testId == model.TestId).FirstOrDefault();
                    if (objDB != null)
                    {

                        // Sets isActive to the opposite of the caller's model value rather than to
                        // false. Passing isActive true deactivates the record, and passing false
                        // reactivates it.
                        objDB.isActive = !model.isActive;
                        _dbContext.SaveChanges();
                        return model.TestId;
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


        public int DeleteTest(TestModel model, out string Error, out string StackTrace)
        {
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // Common looks up the connection string by name, and the using block disposes the
                // object once the call finishes.
                using (var dbTest = new RedSheetDataLayer.DAL.EntityModel.MakeTestSetInActive(Common.GetEntityConnectionString("MakeTestSetInActiveModel")))
                {
                    dbTest.extMakeTestSetInActive(model.TestId);
                }
                // Here 0 means success and -1 means failure, whereas in SetTest and RemoveTest a
                // return of 0 means nothing was saved.
                return 0;
            }
            catch (Exception ex)
            {

                Error = ex.Message;
                StackTrace = ex.StackTrace;

                return -1;

            }
        }
    }
}
