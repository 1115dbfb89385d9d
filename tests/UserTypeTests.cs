/*
 * Tests the UserType class through insert, update, list and single reads, and delete, checking
 * that ids with no row give 0.
 */
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class UserTypeTests : DatabaseTest
    {
        private readonly UserType userTypes = new UserType();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetUserTypeInsertsThenUpdates()
        {
            int id = userTypes.SetUserType(new UserTypeModel { typeName = "Candidate" }, out error, out stackTrace);
            Assert.True(id > 0);
            // Updating by id renames the one row instead of adding a second.
            Assert.Equal(id, userTypes.SetUserType(new UserTypeModel { userTypeId = id, typeName = "Admin" }, out error, out stackTrace));
            Assert.Equal("Admin", Assert.Single(userTypes.GetUserTypeList(out error, out stackTrace)).typeName);
        }

        [Fact]
        public void GetActiveUserTypeListAndGetUserType()
        {
            int first = userTypes.SetUserType(new UserTypeModel { typeName = "Candidate" }, out error, out stackTrace);
            userTypes.SetUserType(new UserTypeModel { typeName = "Admin" }, out error, out stackTrace);
            // Types saved with only a name both count as active. GetUserType returns only the row
            // asked for.
            Assert.Equal(2, userTypes.GetActiveUserTypeList(out error, out stackTrace).Count);
            Assert.Equal("Candidate", Assert.Single(userTypes.GetUserType(first, out error, out stackTrace)).typeName);
        }

        [Fact]
        public void DeleteUserTypeRemovesTheRowAndUnknownIdsGiveZero()
        {
            int id = userTypes.SetUserType(new UserTypeModel { typeName = "Candidate" }, out error, out stackTrace);
            // id + 1 has no row, so both update and delete return 0 and change nothing. Deleting
            // the real id returns it and empties the table.
            Assert.Equal(0, userTypes.SetUserType(new UserTypeModel { userTypeId = id + 1, typeName = "Admin" }, out error, out stackTrace));
            Assert.Equal(0, userTypes.DeleteUserType(new UserTypeModel { userTypeId = id + 1 }, out error, out stackTrace));
            Assert.Equal(id, userTypes.DeleteUserType(new UserTypeModel { userTypeId = id }, out error, out stackTrace));
            Assert.Empty(userTypes.GetUserTypeList(out error, out stackTrace));
        }
    }
}
