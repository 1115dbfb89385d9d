/*
 * Declares the Entity Framework contexts for the main database: RedSheetEntities, a DbContext that
 * exposes one DbSet per table, and GetUserAvailableforTest, an ObjectContext that calls one
 * database function. The plain identity and migration-history classes declared here are the
 * element types of matching DbSets. RedSheetEntities works only with a model loaded from mapping
 * metadata, because building a model from the classes is made to fail.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace RedSheetDataLayer.DAL.EntityModel
{
    public class AspNetUserLogin
    {
        public string LoginProvider { get; set; }
        public string ProviderKey { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy class and load the related user
        /// the first time it is read.
        /// </summary>
        public virtual AspNetUser AspNetUser { get; set; }
    }
    public class AspNetUser
    {
        public string Id { get; set; }
    }
    public class AspNetRole
    {
        public string Id { get; set; }
    }
    public class AspNetUserClaim
    {
        public int Id { get; set; }
    }
    public class C__MigrationHistory
    {
        public string MigrationId { get; set; }
        public string ContextKey { get; set; }
        public byte[] Model { get; set; }
        public string ProductVersion { get; set; }
    }
    public class RedSheetEntities : DbContext
    {
        /// <summary>
        /// The name= form requires a connection string entry called RedSheetEntities in the
        /// application config, and construction fails if that entry is missing.
        /// </summary>
        public RedSheetEntities()
            : base("name=RedSheetEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it must build the model from the classes, and
            // throwing makes that case fail at once. The config entry must therefore be an
            // EntityClient string that carries metadata for the mapping files.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<C__MigrationHistory> C__MigrationHistory { get; set; }
        public virtual DbSet<AspNetRole> AspNetRoles { get; set; }
        public virtual DbSet<AspNetUserClaim> AspNetUserClaims { get; set; }
        public virtual DbSet<AspNetUserLogin> AspNetUserLogins { get; set; }
        public virtual DbSet<AspNetUser> AspNetUsers { get; set; }
        public virtual DbSet<GlobalMean> GlobalMeans { get; set; }
        public virtual DbSet<Group> Groups { get; set; }
        public virtual DbSet<Player> Players { get; set; }
        public virtual DbSet<Question> Questions { get; set; }
        public virtual DbSet<QuestionType> QuestionTypes { get; set; }
        public virtual DbSet<Score> Scores { get; set; }
        public virtual DbSet<tblGroupWiseCalculation> tblGroupWiseCalculations { get; set; }
        public virtual DbSet<Test> Tests { get; set; }
        public virtual DbSet<TestQuestion> TestQuestions { get; set; }
        public virtual DbSet<TestSet> TestSets { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<UserTest> UserTests { get; set; }
        public virtual DbSet<UserType> UserTypes { get; set; }
        public virtual DbSet<GlobalMeanB> GlobalMeanBs { get; set; }
        public virtual DbSet<GlobalMeanN> GlobalMeanNs { get; set; }
    }

    public class GetUserAvailableforTest : ObjectContext
    {
        public GetUserAvailableforTest()
            : base("name=GetUserAvailableforTest", "GetUserAvailableforTest")
        {
            // Each constructor turns on lazy loading and passes GetUserAvailableforTest as the
            // default container, which is where ExecuteFunction looks up function names.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public GetUserAvailableforTest(string connectionString)
            : base(connectionString, "GetUserAvailableforTest")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public GetUserAvailableforTest(EntityConnection connection)
            : base(connection, "GetUserAvailableforTest")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Returns one nullable int per row returned by the function. The ObjectResult streams from
        /// an open reader, so it can be enumerated only once and only while the context is alive.
        /// </summary>
        public ObjectResult<Nullable<int>> extGetUserAvailableforTest(string globaluserid, Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate)
        {
            // A null argument still becomes a parameter, typed but with a null value, so all three
            // always reach the function. For example, startdate null sends a database null of
            // DateTime type.
            var globaluseridParameter = globaluserid != null ?
                new ObjectParameter("globaluserid", globaluserid) :
                new ObjectParameter("globaluserid", typeof(string));
    
            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            // The function name is resolved in the default container that the constructors set.
            return base.ExecuteFunction<Nullable<int>>("GetUserAvailableforTest", globaluseridParameter, startdateParameter, enddateParameter);
        }
    }
}
