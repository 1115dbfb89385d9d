/*
 * Object context whose one operation runs the UpdateGlobalMean function import, passing a test set
 * id and a user id that may each be absent. The three constructors differ only in where the
 * connection comes from: a named connection string, a given string, or an existing
 * EntityConnection. All three turn on lazy loading.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public class UpdateGlobalMean : ObjectContext
    {
        public UpdateGlobalMean()
            : base("name=UpdateGlobalMean", "UpdateGlobalMean")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public UpdateGlobalMean(string connectionString)
            : base(connectionString, "UpdateGlobalMean")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public UpdateGlobalMean(System.Data.Entity.Core.EntityClient.EntityConnection connection )
            : base(connection, "UpdateGlobalMean")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public int extUpdateGlobalMean(Nullable<long> testSetId, Nullable<long> userId)
        {
            // A missing id becomes a parameter typed as long with no value, so the function still
            // receives both named parameters.
            var testSetIdParameter = testSetId.HasValue ?
                new ObjectParameter("testSetId", testSetId) :
                new ObjectParameter("testSetId", typeof(long));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(long));
    
            // Returns the count that ExecuteFunction reports for the call.
            return this.ExecuteFunction("UpdateGlobalMean", testSetIdParameter, userIdParameter);
        }
    }
}
