using System.Configuration;
using System.Data.Entity.Core.EntityClient;

namespace RedSheetDataLayer.DAL.Context
{
    public static class Common
    {
        /// <summary>
        /// Returns the entity connection string of one procedure context: the provider and
        /// provider connection string of the configured RedSheetEntities entry, with the shared
        /// conceptual and store models and that model's own mapping.
        /// </summary>
        public static string GetEntityConnectionString(string modelName)
        {
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder(ConfigurationManager.ConnectionStrings["RedSheetEntities"].ConnectionString);
            entityBuilder.Metadata = "res://*/EntityModel.csdl|res://*/EntityModel.ssdl|res://*/" + modelName + ".msl";
            return entityBuilder.ToString();
        }
    }
}
