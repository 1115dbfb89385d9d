/*
 * Object context that exposes one parameterless database function import,
 * updateGroupGlobleMeanAndStDev. Apart from that it offers only the three usual ways to build the
 * connection, and each of them enables lazy loading.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public class updateGroupGlobleMeanAndStDev : ObjectContext
    {
        /// <summary>
        /// Reads the connection string named updateGroupGlobleMeanAndStDev from configuration.
        /// </summary>
        public updateGroupGlobleMeanAndStDev()
            : base("name=updateGroupGlobleMeanAndStDev", "updateGroupGlobleMeanAndStDev")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public updateGroupGlobleMeanAndStDev(string connectionString)
            : base(connectionString, "updateGroupGlobleMeanAndStDev")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public updateGroupGlobleMeanAndStDev(System.Data.Entity.Core.EntityClient.EntityConnection connection )
            : base(connection, "updateGroupGlobleMeanAndStDev")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Runs the import with no arguments and returns the integer that ExecuteFunction reports,
        /// the number of rows affected.
        /// </summary>
        public int extupdateGroupGlobleMeanAndStDev()
        {
            return this.ExecuteFunction("updateGroupGlobleMeanAndStDev");
        }
    }
}
