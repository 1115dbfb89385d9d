/*
 * Saves, reads, deactivates and deletes question-type rows through the Entity Framework set
 * QuestionTypes, copying fields between the entity and QuestionTypeModel. Each data method first
 * gets a new context from GetDbContext, stores it in _dbContext, and works only through that field
 * for the rest of the call. Exceptions raised inside the try blocks are caught; the method then
 * returns 0 or null and passes the exception message and stack trace out through its two out
 * strings, which stay empty on success.
 */
using System;
using System.Linq;
using System.Data.Entity;
using RedSheetDataLayer.Models;
using RedSheetDataLayer.DAL.EntityModel;
using System.Collections.Generic;

namespace RedSheetDataLayer.Library
{
    public class QuestionType
    {
        /// <summary>
        /// Replaced at the start of each data method, so it holds only the context created by the
        /// most recent call.
        /// </summary>
        private RedSheetEntities _dbContext;
        /// <summary>
        /// Builds a new context on every call instead of returning the one in _dbContext.
        /// </summary>
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }

        /// <summary>
        /// The id picks the path: 0 or below inserts a new row, anything else updates that row, so
        /// id 0 inserts and id 7 updates row 7. Returns the saved row's id, or 0 when the row to
        /// update is missing or the save throws.
        /// </summary>
        public int setQuestionType(QuestionTypeModel model, out string Error, out string StackTrace)
        {
            int result;
            DAL.EntityModel.QuestionType m;
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.questionTypeId <= 0)
                {
                    #region New Insert
                    m = new DAL.EntityModel.QuestionType();
                    m.type = model.type;
                    m.value = model.value;
                    m.isActive = model.isActive;
                    _dbContext.QuestionTypes.Add(m);
                    _dbContext.SaveChanges();

                    // Read after SaveChanges so that a key generated by the store during the save
                    // is included.
                    result = m.questionTypeId;
                    #endregion
                }
                else
                {
                    #region Update existing
                    // The entity is loaded through the same context, so it is tracked, and
                    // SaveChanges writes the changed fields without an explicit attach.
                    m = _dbContext.QuestionTypes.Where(s => s.questionTypeId == model.questionTypeId).FirstOrDefault();
                    if (m != null)
                    {
                        m.type = model.type;
                        m.value = model.value;
                        m.isActive = model.isActive;
                        _dbContext.SaveChanges();
                        result = model.questionTypeId;
                    }
                    else
                        result = 0;
                    #endregion
                }
            }
            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
                // A result of 0 means both "not found" and "failed"; only a non-empty Error tells
                // the two apart.
                result = 0;
            }
            return result;
        }

        public List<QuestionTypeModel> GetQuestionTypeList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionTypeModel> result = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // AsEnumerable loads every row into memory, and the projection then runs as LINQ
                // to Objects.
                result = _dbContext.QuestionTypes.AsEnumerable().Select(m => new QuestionTypeModel

                {
                    questionTypeId = m.questionTypeId,
                    type = m.type,
                    value = m.value,
                    isActive = m.isActive
                }).ToList();
            }
            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
            }
            // Null after an exception; otherwise a list, which is empty when the table has no
            // rows.
            return result;
        }
        public List<QuestionTypeModel> GetActiveQuestionTypeList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionTypeModel> result = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                // The isActive filter runs in memory after all rows have been loaded.
                result = _dbContext.QuestionTypes.AsEnumerable().Where(m => m.isActive == true).Select(m => new QuestionTypeModel

                {
                    questionTypeId = m.questionTypeId,
                    type = m.type,
                    value = m.value,
                    isActive = m.isActive
                }).ToList();
            }
            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
            }
            return result;
        }
        /// <summary>
        /// Matches only active rows, so an existing but inactive id gives an empty list rather than
        /// null. Null is returned only after an exception.
        /// </summary>
        public List<QuestionTypeModel> GetQuestionType(int questionTypeId, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<QuestionTypeModel> result = null;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                result = _dbContext.QuestionTypes.AsEnumerable().Where(m => m.isActive == true && m.questionTypeId == questionTypeId).Select(m => new QuestionTypeModel

                {
                    questionTypeId = m.questionTypeId,
                    type = m.type,
                    value = m.value,
                    isActive = m.isActive
                }).ToList();
            }
            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
            }
            return result;
        }

        /// <summary>
        /// Flips the stored flag to the opposite of the model's isActive, not of the stored value.
        /// For example, a model with isActive true leaves the row inactive whatever it held before.
        /// Returns the id, or 0 for an id of 0 or below, a missing row, or an exception.
        /// </summary>
        public int RemoveQuestionType(QuestionTypeModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            int result;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.questionTypeId > 0)
                {
                    DAL.EntityModel.QuestionType m = _dbContext.QuestionTypes.Where(s => s.questionTypeId == model.questionTypeId).FirstOrDefault();
                    if (m != null)
                    {
                        m.isActive = !model.isActive;
                        _dbContext.SaveChanges();
                        result = model.questionTypeId;
                    }
                    else
                        result = 0;
                }
                else
                {
                    result = 0;
                }
            }

            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Removes the row outright rather than changing isActive. A SaveChanges that throws comes
        /// back as 0 with Error set, and nothing is deleted.
        /// </summary>
        public int DeleteQuestionType(QuestionTypeModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            int result;
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.questionTypeId > 0)
                {
                    DAL.EntityModel.QuestionType m = _dbContext.QuestionTypes.Where(s => s.questionTypeId == model.questionTypeId).FirstOrDefault();
                    if (m != null)
                    {
                        _dbContext.QuestionTypes.Remove(m);
                        _dbContext.SaveChanges();
                        result = model.questionTypeId;
                    }
                    else
                        result = 0;
                }
                else
                {
                    result = 0;
                }
            }

            catch (Exception e)
            {
                Error = e.Message;
                StackTrace = e.StackTrace;
                result = 0;
            }
            return result;
        }
    }
}
