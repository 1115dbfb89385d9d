using System.Configuration;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RedSheetDataLayer.Tests
{
    /// <summary>
    /// Does a host's part (registers the two SQLite provider factories) and gives each test a
    /// fresh database made from the library's schema script.
    /// </summary>
    public abstract class DatabaseTest
    {
        static DatabaseTest()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
        }

        protected DatabaseTest()
        {
            File.Delete(new SQLiteConnectionStringBuilder(ProviderConnectionString()).DataSource);
            Execute(File.ReadAllText("RedSheet.sql"));
        }

        private static string ProviderConnectionString()
        {
            return new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["RedSheetEntities"].ConnectionString).ProviderConnectionString;
        }

        /// <summary>
        /// Runs SQL that no job writes, such as the rows that only the database holds.
        /// </summary>
        protected static void Execute(string sql)
        {
            using (var connection = new SQLiteConnection(ProviderConnectionString()))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads one value straight from the database.
        /// </summary>
        protected static object Scalar(string sql)
        {
            using (var connection = new SQLiteConnection(ProviderConnectionString()))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                {
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
