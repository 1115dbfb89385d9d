/*
 * Tests the User class, which stores users keyed by a global id together with a user type. The
 * tests cover insert and update, list reads, lookup-or-register by global id, and delete. The
 * malformed-id test also covers UserTest.GetUserIdByglobalId, since both lookups take the global
 * id as a string.
 */
using System;
using RedSheetDataLayer.Library;
using RedSheetDataLayer.Models;
using Xunit;

namespace RedSheetDataLayer.Tests
{
    public class UserTests : DatabaseTest
    {
        private readonly User users = new User();
        private string error;
        private string stackTrace;

        [Fact]
        public void SetUserInsertsThenUpdates()
        {
            var globalId = Guid.NewGuid();
            int id = users.SetUser(new UserModel { globalId = globalId, userTypeId = 1, createdBy = "a" }, out error, out stackTrace);
            Assert.True(id > 0);
            // The update passes no createdBy, and the stored "a" reads back as null afterwards, so
            // the update writes that field as given.
            Assert.Equal(id, users.SetUser(new UserModel { userId = id, globalId = globalId, userTypeId = 2, updatedBy = "b" }, out error, out stackTrace));
            var user = Assert.Single(users.GetUser(id, out error, out stackTrace));
            Assert.Equal(globalId, user.globalId);
            Assert.Equal(2, user.userTypeId);
            Assert.Equal("b", user.updatedBy);
            Assert.Null(user.createdBy);
            // An unknown id updates nothing and returns 0.
            Assert.Equal(0, users.SetUser(new UserModel { userId = id + 1 }, out error, out stackTrace));
        }

        [Fact]
        public void GetUserListsGiveEveryUser()
        {
            users.SetUser(new UserModel { globalId = Guid.NewGuid() }, out error, out stackTrace);
            users.SetUser(new UserModel { globalId = Guid.NewGuid() }, out error, out stackTrace);
            Assert.Equal(2, users.GetUserList(out error, out stackTrace).Count);
            // Users saved with only a global id still appear in the active list.
            Assert.Equal(2, users.GetActiveUserList(out error, out stackTrace).Count);
        }

        [Fact]
        public void IsUserExistRegistersAnUnknownGlobalIdOnce()
        {
            string globalId = Guid.NewGuid().ToString();
            // An unknown global id is inserted with userTypeId 1 and a createdDate. Asking again
            // returns the same id without adding a second row.
            int id = users.isUserExist(globalId, out error, out stackTrace);
            Assert.True(id > 0);
            Assert.Equal(id, users.isUserExist(globalId, out error, out stackTrace));
            var user = Assert.Single(users.GetUserList(out error, out stackTrace));
            Assert.Equal(1, user.userTypeId);
            Assert.NotNull(user.createdDate);
        }

        [Fact]
        public void MalformedGlobalIdsReportError()
        {
            // A string that is not a GUID gives 0 here but -1 from UserTest, each with an error,
            // and no user is created.
            Assert.Equal(0, users.isUserExist("not a guid", out error, out stackTrace));
            Assert.NotEqual("", error);
            Assert.Equal(-1, new UserTest().GetUserIdByglobalId("not a guid", out error, out stackTrace));
            Assert.NotEqual("", error);
            Assert.Empty(users.GetUserList(out error, out stackTrace));
        }

        [Fact]
        public void DeleteUserRemovesTheRow()
        {
            int id = users.SetUser(new UserModel { globalId = Guid.NewGuid() }, out error, out stackTrace);
            // An unknown id deletes nothing and returns 0. The real id is returned once its row is
            // gone.
            Assert.Equal(0, users.DeleteUser(new UserModel { userId = id + 1 }, out error, out stackTrace));
            Assert.Equal(id, users.DeleteUser(new UserModel { userId = id }, out error, out stackTrace));
            Assert.Empty(users.GetUserList(out error, out stackTrace));
        }
    }
}
