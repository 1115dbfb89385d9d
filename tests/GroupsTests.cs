/*
 * Checks the Groups jobs on a fresh database, because each test instance runs the DatabaseTest
 * constructor. A group is inserted when the model has no GroupID and updated when the id exists,
 * and an unknown id gives 0 with no error. RemoveGroups stores the negation of the flag it is
 * given, and DeleteGroups removes the row unless a question still refers to the group. The lookups
 * GetGroupList, GetActiveGroupList and GetGroup filter by active flag and id.
 */
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class GroupsTests : DatabaseTest
    {
        /// <summary>
        /// The error and stackTrace fields receive every call's outputs; each assertion reads them
        /// straight after the call it checks.
        /// </summary>
        private readonly Groups groups = new Groups();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetGroupsInsertsThenUpdates()
        {
            int id = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            Assert.True(id > 0);
            // Passing the existing id updates the row, returning the same id, and changes both
            // name and flag.
            Assert.Equal(id, groups.SetGroups(new GroupModel { GroupID = id, GroupName = "Strategic", isActive = false }, out error, out stackTrace));
            Assert.Equal("", error);
            var group = Assert.Single(groups.GetGroupList(out error, out stackTrace));
            Assert.Equal("Strategic", group.GroupName);
            Assert.False(group.isActive);
            // No means have been computed for a new group, so CurrentMean reads 0.
            Assert.Equal(0, group.CurrentMean);
        }

        [Fact]
        public void GetActiveGroupListAndGetGroupFilter()
        {
            int active = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            int inactive = groups.SetGroups(new GroupModel { GroupName = "Leverage", isActive = false }, out error, out stackTrace);
            Assert.Equal(active, Assert.Single(groups.GetActiveGroupList(out error, out stackTrace)).GroupID);
            // GetGroup returns the group even when it is inactive, and an empty list for an id
            // that has no row.
            Assert.Equal("Leverage", Assert.Single(groups.GetGroup(inactive, out error, out stackTrace)).GroupName);
            Assert.Empty(groups.GetGroup(inactive + 1, out error, out stackTrace));
        }

        [Fact]
        public void RemoveGroupsStoresTheOppositeOfTheFlag()
        {
            int id = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            // Passing isActive true deactivates the group, and the next call with false
            // reactivates it.
            Assert.Equal(id, groups.RemoveGroups(new GroupModel { GroupID = id, isActive = true }, out error, out stackTrace));
            Assert.False(groups.GetGroup(id, out error, out stackTrace)[0].isActive);
            groups.RemoveGroups(new GroupModel { GroupID = id, isActive = false }, out error, out stackTrace);
            Assert.True(groups.GetGroup(id, out error, out stackTrace)[0].isActive);
        }

        [Fact]
        public void DeleteGroupsRemovesTheRow()
        {
            int id = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            Assert.Equal(id, groups.DeleteGroups(new GroupModel { GroupID = id }, out error, out stackTrace));
            Assert.Empty(groups.GetGroupList(out error, out stackTrace));
        }

        [Fact]
        public void UnknownOrNonPositiveIdsChangeNothing()
        {
            // An id with no row neither inserts nor updates, so the table stays empty.
            Assert.Equal(0, groups.SetGroups(new GroupModel { GroupID = 7, GroupName = "Critical" }, out error, out stackTrace));
            Assert.Equal(0, groups.RemoveGroups(new GroupModel { GroupID = 0 }, out error, out stackTrace));
            Assert.Equal(0, groups.DeleteGroups(new GroupModel { GroupID = 7 }, out error, out stackTrace));
            Assert.Equal("", error);
            Assert.Empty(groups.GetGroupList(out error, out stackTrace));
        }

        [Fact]
        public void DeleteGroupsOfAGroupInUseReportsError()
        {
            int id = groups.SetGroups(new GroupModel { GroupName = "Critical", isActive = true }, out error, out stackTrace);
            // This question refers to the group, which blocks the delete: the result is 0, error
            // is set and the row stays.
            new Question().setQuestion(new QuestionModel { GroupId = id, Question = "Q", isActive = true }, out error, out stackTrace);
            Assert.Equal(0, groups.DeleteGroups(new GroupModel { GroupID = id }, out error, out stackTrace));
            Assert.NotEqual("", error);
            Assert.Single(groups.GetGroupList(out error, out stackTrace));
        }
    }
}
