/*
 * Reads and writes rows of the Users table through Entity Framework and hands callers plain
 * UserModel objects. Each method except GetUserScoreSheet creates a fresh RedSheetEntities through
 * GetDbContext and stores it in the shared _dbContext field before using it. Exceptions raised
 * inside the try blocks are not rethrown: their message and stack trace go into the two out
 * strings, and the method returns 0, null or an empty list. isUserExist calls SetUser to create a
 * user for an unseen global id. GetUserScoreSheet uses its own stored-procedure context instead of
 * _dbContext.
 */
using RedSheetDataLayer.DAL.EntityModel;
using RedSheetDataLayer.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RedSheetDataLayer.Library
{
    public class User
    {
        /// <summary>
        /// Replaced with a new context at the start of each method that uses it, so no tracked
        /// entity carries over from one call to the next.
        /// </summary>
        RedSheetEntities _dbContext;

        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// Inserts when model.userId is zero or negative and updates otherwise, copying the same
        /// six fields either way. Returns the user's id on success. Returns 0 both when an
        /// exception is caught and when an update finds no matching row, and only the first of
        /// these fills Error.
        /// </summary>
        public int SetUser(UserModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                if (model.userId <= 0)
                {
                    var dbModal = new DAL.EntityModel.User();
                    dbModal.globalId = model.globalId;
                    dbModal.createdDate = model.createdDate;
                    dbModal.createdBy = model.createdBy;
                    dbModal.updateDate = model.updateDate;
                    dbModal.updatedBy = model.updatedBy;
                    dbModal.userTypeId = model.userTypeId;

                    _dbContext.Users.Add(dbModal);
                    _dbContext.SaveChanges();

                    // userId is read after SaveChanges so that it reflects the row that was just
                    // written.
                    return Convert.ToInt32(dbModal.userId);
                }
                else //update
                {
                    // The row is loaded through the same context so that the property changes
                    // below are tracked and written by the following SaveChanges.
                    var dbModal = _dbContext.Users.Where(s => s.userId == model.userId).FirstOrDefault();

                    if (dbModal != null)
                    {
                        dbModal.globalId = model.globalId;
                        dbModal.createdDate = model.createdDate;
                        dbModal.createdBy = model.createdBy;
                        dbModal.updateDate = model.updateDate;
                        dbModal.updatedBy = model.updatedBy;
                        dbModal.userTypeId = model.userTypeId;

                        _dbContext.SaveChanges();

                        // Returns the caller's id rather than a value read back from the database.
                        return model.userId;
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
        /// Loads every Users row into memory and maps each one to a UserModel. On a caught
        /// exception it returns null rather than an empty list, so callers must check for null or
        /// Error.
        /// </summary>
        public List<UserModel> GetUserList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserModel> lstModel = null;

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                lstModel = _dbContext.Users.AsEnumerable().Select(ps => new UserModel
                {
                    userId = Convert.ToInt32(ps.userId),
                    globalId = ps.globalId,
                    createdDate = ps.createdDate,
                    createdBy = ps.createdBy,
                    updateDate = ps.updateDate,
                    updatedBy = ps.updatedBy,
                    userTypeId = ps.userTypeId

                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return lstModel;
        }

        /// <summary>
        /// Returns the id of the user with this global id, or creates one with userTypeId 1 and the
        /// local current time and returns SetUser's result. For example, a valid GUID string that
        /// no row holds gives an empty list, then SetUser receives userId 0 and takes its insert
        /// path. A string that is not a valid GUID makes new Guid throw, which is caught and gives
        /// 0 with Error set.
        /// </summary>
        public int isUserExist(string globleId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserModel> lstModel = null;

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                // AsEnumerable fetches all rows before the Where runs, so the filter and the Guid
                // parsing happen in memory, once per row.
                lstModel = _dbContext.Users.AsEnumerable().Where(m => m.globalId == new Guid(globleId)).Select(ps => new UserModel
                {
                    userId = Convert.ToInt32(ps.userId)
                }).ToList();


                if (lstModel.Count > 0)
                {
                    return lstModel.FirstOrDefault().userId;
                }
                else  //Create new User Id
                {
                    UserModel model = new UserModel();
                    model.globalId = new Guid(globleId);
                    model.userTypeId = 1;
                    model.createdDate = DateTime.Now;
                    // SetUser reports failure through its own outputs and a return of 0, not by
                    // throwing, so its Error and StackTrace are handed out as they are.
                    return SetUser(model, out Error, out StackTrace);
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
                return 0;
            }
        }

        /// <summary>
        /// Opens a separate context from the connection string named GetUserScoreSheetModel, and
        /// the using block disposes it. The list is never null: it is empty when the call fails
        /// before any row is read, and it keeps any rows already added if an exception occurs
        /// partway through.
        /// </summary>
        public List<GetUserScoreSheet_Result> GetUserScoreSheet(int userId, out string Error, out string StackTrace)
        {
            List<GetUserScoreSheet_Result> lstResult = new List<GetUserScoreSheet_Result>();

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                using (GetUserScoreSheet db = new DAL.EntityModel.GetUserScoreSheet(DAL.Context.Common.GetEntityConnectionString("GetUserScoreSheetModel")))
                {
                    var query = db.extGetUserScoreSheet(userId);

                    // Rows are copied into lstResult before the using block ends and disposes the
                    // context.
                    if (query != null)
                    {
                        foreach (DAL.EntityModel.GetUserScoreSheet_Result r in query)
                        {
                            lstResult.Add(r);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return lstResult;
        }

        /// <summary>
        /// Uses the same projection as GetUserList with no filter, so it also returns every user,
        /// and it returns null on a caught exception.
        /// </summary>
        public List<UserModel> GetActiveUserList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserModel> lstModel = null;

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                lstModel = _dbContext.Users.AsEnumerable().Select(ps => new UserModel
                {
                    userId = Convert.ToInt32(ps.userId),
                    globalId = ps.globalId,
                    createdDate = ps.createdDate,
                    createdBy = ps.createdBy,
                    updateDate = ps.updateDate,
                    updatedBy = ps.updatedBy,
                    userTypeId = ps.userTypeId

                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return lstModel;
        }

        /// <summary>
        /// Returns an empty list when no row has this id and null when an exception is caught. The
        /// id comparison runs in memory after all rows are loaded.
        /// </summary>
        public List<UserModel> GetUser(int userId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<UserModel> lstModel = null;

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                lstModel = _dbContext.Users.AsEnumerable().Where(m=>m.userId==userId).Select(ps => new UserModel
                {
                    userId = Convert.ToInt32(ps.userId),
                    globalId = ps.globalId,
                    createdDate = ps.createdDate,
                    createdBy = ps.createdBy,
                    updateDate = ps.updateDate,
                    updatedBy = ps.updatedBy,
                    userTypeId = ps.userTypeId

                }).ToList();
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return lstModel;
        }


        /// <summary>
        /// Deletes the row matching model.userId and returns that id. Returns 0 without setting
        /// Error when the id is zero or negative or when no row matches, and returns 0 with Error
        /// set when an exception is caught.
        /// </summary>
        public int DeleteUser(UserModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();

            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                if (model.userId > 0)
                {
                    var dbModal = _dbContext.Users.Where(s => s.userId == model.userId).FirstOrDefault();

                    if (dbModal != null)
                    {
                        _dbContext.Users.Remove(dbModal);
                        _dbContext.SaveChanges();

                        return model.userId;
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;

                return 0;
            }

            return 0;
        }
    }
}
