/*
 * Data access for groups: creates or updates, lists, fetches, activates or deactivates, and
 * deletes group rows, mapping each to a GroupModel. Every public method opens a new
 * RedSheetEntities context through GetDbContext, stores it in the shared field and works only
 * through that context. Failures are not thrown. Each method catches the exception, hands back its
 * message and stack trace through the out parameters, and returns 0 or null instead, so callers
 * must check Error as well as the result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RedSheetDataLayer.Models;
using RedSheetDataLayer.DAL.EntityModel;
namespace RedSheetDataLayer.Library
{
    public class Groups
    {
        /// <summary>
        /// Holds the context of the most recent call; each method overwrites it before use.
        /// </summary>
        private RedSheetEntities _dbContext ;
        public RedSheetEntities GetDbContext()
        {
            return new RedSheetEntities();
        }
        /// <summary>
        /// Inserts when GroupID is zero or negative and returns the new groupId read back after
        /// SaveChanges. Otherwise it updates the matching group and returns GroupID. It returns 0
        /// if no group has that id or anything throws; for example, GroupID 7 with no row 7 gives 0
        /// and an empty Error.
        /// </summary>
        public int SetGroups(GroupModel model,out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.GroupID <= 0)
                {
                    var group = new Group();
                    group.groupName = model.GroupName;
                    group.isActive = model.isActive;
                    _dbContext.Groups.Add(group);
                    _dbContext.SaveChanges();
                    return group.groupId;
                }
                else
                {
                    var group = _dbContext.Groups.Where(s => s.groupId == model.GroupID).FirstOrDefault();
                    if (group != null)
                    {
                        group.groupName = model.GroupName;
                        group.isActive = model.isActive;
                        _dbContext.SaveChanges();
                        return model.GroupID;
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            // Reached when the update finds no group or an exception was caught.
            return 0;
        }

        public List<GroupModel> GetGroupList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            List<GroupModel> GroupModels = null;

            try
            {
                // AsEnumerable loads every group row and does the projection in memory; missing
                // CurrentMean or StDev values become 0.
                GroupModels =
                _dbContext.Groups.AsEnumerable()
                     .Select(ps => new GroupModel
                     {
                         GroupID = ps.groupId,
                         GroupName = ps.groupName,
                         CurrentMean =  ps.CurrentMean ?? 0,
                         StDev = ps.StDev ?? 0,
                         isActive = ps.isActive
                     }).ToList();


            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            // Null if the query threw, an empty list if there are no groups.
            return GroupModels;
        }

        public List<GroupModel> GetActiveGroupList(out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<GroupModel> GroupModels = null;
            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                // Filters in memory after loading all rows; a null isActive counts as inactive
                // through GetValueOrDefault.
                GroupModels =
                _dbContext.Groups.AsEnumerable().Where(m => m.isActive.GetValueOrDefault() == true)
                     .Select(ps => new GroupModel
                     {
                         GroupID = ps.groupId,
                         GroupName = ps.groupName,
                         CurrentMean = ps.CurrentMean ?? 0,
                         StDev = ps.StDev ?? 0,
                         isActive = ps.isActive
                     }).ToList();


            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return GroupModels;
        }

        /// <summary>
        /// Returns a list of the groups with this id, empty when none match, rather than a single
        /// model.
        /// </summary>
        public List<GroupModel> GetGroup(int groupId,out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            List<GroupModel> GroupModels = null;
            Error = string.Empty;
            StackTrace = string.Empty;

            try
            {
                GroupModels =
                _dbContext.Groups.AsEnumerable().Where(m => m.groupId == groupId)
                     .Select(ps => new GroupModel
                     {
                         GroupID = ps.groupId,
                         GroupName = ps.groupName,
                         CurrentMean = ps.CurrentMean ?? 0,
                         StDev = ps.StDev ?? 0,
                         isActive = ps.isActive
                     }).ToList();


            }
            catch (Exception ex)
            {
                Error = ex.Message;
                StackTrace = ex.StackTrace;
            }

            return GroupModels;
        }

        /// <summary>
        /// Sets the stored flag to the opposite of model.isActive, so a model with isActive true
        /// deactivates the group and false activates it. The row is kept. Returns GroupID on
        /// success, and 0 when the id is not positive, no group matches, or an exception is caught.
        /// </summary>
        public int RemoveGroups(GroupModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.GroupID > 0)
                {
                    var group = _dbContext.Groups.Where(s => s.groupId == model.GroupID).FirstOrDefault();
                    if (group != null)
                    {

                        group.isActive = !model.isActive;
                        _dbContext.SaveChanges();
                        return model.GroupID;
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
        /// Removes the row itself, unlike RemoveGroups. Returns GroupID on success, and 0 when the
        /// id is not positive, no row matches, or the query or SaveChanges throws, with the message
        /// in Error.
        /// </summary>
        public int DeleteGroups(GroupModel model, out string Error, out string StackTrace)
        {
            _dbContext = GetDbContext();
            Error = string.Empty;
            StackTrace = string.Empty;
            try
            {
                if (model.GroupID > 0)
                {
                    var group = _dbContext.Groups.Where(s => s.groupId == model.GroupID).FirstOrDefault();
                    if (group != null)
                    {
                        _dbContext.Groups.Remove(group);
                        _dbContext.SaveChanges();
                        return model.GroupID;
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

        
    }
}
