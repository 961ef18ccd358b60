using System.Configuration;
using Framework.Metadata;

namespace Framework.Db
{
    /// <summary>
    /// Creates connections to the application's database, the connection string "Default".
    /// </summary>
    public static class CxDbConnections
    {
        public const string ConnectionStringName = "Default";

        public static CxDbConnection CreateEntityConnection()
        {
            var settings = ConfigurationManager.ConnectionStrings[ConnectionStringName];
            return new CxDbConnection(settings.ConnectionString, settings.ProviderName);
        }

        /// <summary>
        /// Creates the connection that holds the entity usage's data object.
        /// All entity usages live in the application's one database.
        /// </summary>
        public static CxDbConnection CreateEntityConnection(CxEntityUsageMetadata entityUsage)
        {
            return CreateEntityConnection();
        }
    }
}
