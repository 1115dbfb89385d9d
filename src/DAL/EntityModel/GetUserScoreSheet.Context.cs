/*
 * Runs the GetUserScoreSheet database function through an ObjectContext whose three constructors
 * differ only in how they obtain the connection. Each constructor uses GetUserScoreSheet as the
 * default container and enables lazy loading. extGetUserScoreSheet turns a nullable user id into a
 * typed parameter and returns the rows as GetUserScoreSheet_Result objects, readable once.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace RedSheetDataLayer.DAL.EntityModel
{
    public class GetUserScoreSheet : ObjectContext
    {
        public GetUserScoreSheet()
            : base("name=GetUserScoreSheet", "GetUserScoreSheet")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public GetUserScoreSheet(string connectionString)
            : base(connectionString, "GetUserScoreSheet")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public GetUserScoreSheet(EntityConnection connection)
            : base(connection, "GetUserScoreSheet")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        public ObjectResult<GetUserScoreSheet_Result> extGetUserScoreSheet(Nullable<int> userid)
        {
            // A null userid still yields an int-typed parameter with a null value, so the
            // parameter is never omitted from the call.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("userid", userid) :
                new ObjectParameter("userid", typeof(int));
    
            return base.ExecuteFunction<GetUserScoreSheet_Result>("GetUserScoreSheet", useridParameter);
        }
    }
}
