/*
 * Reads, inserts, updates and deletes rows of the UserTypes set and maps them to and from
 * UserTypeModel. Each public method first builds a new data context and stores it in the shared
 * _dbContext field, so calls never reuse tracked entities from an earlier call. Failures are
 * caught instead of thrown: the exception's message and stack trace go to the Error and StackTrace
 * out parameters. The method then returns its default, which is 0 for the int methods and null for
 * the list methods. Callers must check Error, because an empty list and a null list mean different
 * things.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.Models;

namespace RedSheetDataLayer.Library
{
    public class UserType
    {
        /// <summary>
        /// Overwritten at the start of every method, so it only holds the context of the latest
        /// call.
        /// </summary>
        RedSheetEntities _dbContext;
        /// <summary>
        /// Returns a fresh context on each call and never caches one.
        /// </summary>
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        //Insert new record into the database
        public int SetUserType(UserTypeModel model, out string Error, out string StackTrace)
        {
            // Stays 0 unless a save succeeds, so 0 means nothing was written or an exception was
            // caught.
            int functionReturnValue = 0;
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // The id chooses the path: 0 or any negative value inserts a new row, and a
                // positive value updates a row.
                if (model.userTypeId <= 0)
                {
                    //Add new record
                    var newRecord = new DAL.EntityModel.UserType();
                    newRecord.typeName = model.typeName;
    
                    _dbContext.UserTypes.Add(newRecord);
                    _dbContext.SaveChanges();
                    // Read after SaveChanges, so it holds the id the store gave the new row.
                    functionReturnValue = newRecord.userTypeId;
                }
                else
                {
                    //Update existing record.
                    var record = _dbContext.UserTypes.Where(s => s.userTypeId == model.userTypeId).FirstOrDefault();
                    // An unknown positive id updates nothing and returns 0, with Error left empty.
                    if (record != null)
                    {
                        record.typeName = model.typeName;
                       
                        _dbContext.SaveChanges();
                        // Returns the caller's id, e.g. 7 in and 7 out when row 7 exists.
                        functionReturnValue = model.userTypeId;
                    }

                }
            }
            catch (Exception ex)
            {
                // Only the message and trace are kept. The exception itself is not rethrown.
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return functionReturnValue;
        }
        public List<UserTypeModel> GetUserTypeList(out string Error, out string StackTrace)
        {

            _dbContext = GetDbContext();

            // Null stays the result when the query throws, which tells a failure apart from an
            // empty table.
            List<UserTypeModel> functionReturnValue = null;

            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // AsEnumerable loads every row into memory, and the projection then runs on the
                // client.
                functionReturnValue = _dbContext.UserTypes.AsEnumerable()

                   .Select(ps => new UserTypeModel
                   {
                       userTypeId = ps.userTypeId,
                       typeName = ps.typeName,
                   }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Builds the same unfiltered projection as GetUserTypeList and returns every row.
        /// </summary>
        public List<UserTypeModel> GetActiveUserTypeList(out string Error, out string StackTrace)
        {

            _dbContext = GetDbContext();

            List<UserTypeModel> functionReturnValue = null;

            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                functionReturnValue = _dbContext.UserTypes.AsEnumerable()

                   .Select(ps => new UserTypeModel
                   {
                       userTypeId = ps.userTypeId,
                       typeName = ps.typeName,
                   }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns a list rather than one model: it is empty when the id is not found and has one
        /// entry when it is.
        /// </summary>
        public List<UserTypeModel> GetUserType(int userTypeId, out string Error, out string StackTrace)
        {

            _dbContext = GetDbContext();

            List<UserTypeModel> functionReturnValue = null;

            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // The Where runs after AsEnumerable, so the whole table is loaded and then
                // filtered in memory.
                functionReturnValue = _dbContext.UserTypes.AsEnumerable().Where(m=>m.userTypeId == userTypeId)
                    .Select(ps => new UserTypeModel {
                        userTypeId = ps.userTypeId,
                        typeName = ps.typeName,
                   }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return functionReturnValue;
        }


        /// <summary>
        /// Deletes by the model's id alone and ignores its other fields.
        /// </summary>
        public int DeleteUserType(UserTypeModel model, out string Error, out string StackTrace)
        {
            int functionReturnValue = 0;
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // A zero or negative id skips the lookup and returns 0.
                if (model.userTypeId > 0)
                {
                    var record = _dbContext.UserTypes.Where(s => s.userTypeId == model.userTypeId).FirstOrDefault();
                    if (record != null)
                    {
                        _dbContext.UserTypes.Remove(record);
                        _dbContext.SaveChanges();
                        // Returns the deleted id, or 0 when no row had that id.
                        functionReturnValue = model.userTypeId;
                    }

                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }
            return functionReturnValue;
        }


    }
}
