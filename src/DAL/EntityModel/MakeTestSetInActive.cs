/*
 * Wraps an Entity Framework ObjectContext around one function call. The constructors build the
 * context from a named connection string, a raw connection string or an existing EntityConnection,
 * and each turns lazy loading on. extMakeTestSetInActive passes an optional integer as TestId.
 */
namespace RedSheetDataLayer.DAL.EntityModel
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    
    public partial class MakeTestSetInActive : ObjectContext
    {
        public MakeTestSetInActive()
            : base("name=MakeTestSetInActive", "MakeTestSetInActive")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public MakeTestSetInActive(string connectionString)
            : base(connectionString, "MakeTestSetInActive")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public MakeTestSetInActive(EntityConnection connection)
            : base(connection, "MakeTestSetInActive")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public int extMakeTestSetInActive(Nullable<int> testId)
        {
            // A null testId still needs a typed parameter, so a value-less int parameter is sent
            // and the function receives null.
            var testIdParameter = testId.HasValue ?
                new ObjectParameter("TestId", testId) :
                new ObjectParameter("TestId", typeof(int));
    
            return base.ExecuteFunction("MakeTestSetInActive", testIdParameter);
        }
    }
}
