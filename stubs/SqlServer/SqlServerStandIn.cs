// Stand-in for a SQL Server, which these machines lack. EF's own SqlProviderServices builds the
// model and writes every command; this class only answers in the server's place (version 2012, and
// that no database exists yet), so no connection is ever opened. Applying SQL and saving need a real
// server. The tests and the example set SqlServerStandInConfiguration before any context is used.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;

namespace SqlServer
{
    public class SqlServerStandIn : DbProviderServices
    {
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return false;
        }
    }

    public class SqlServerStandInConfiguration : DbConfiguration
    {
        public SqlServerStandInConfiguration()
        {
            SetProviderFactory(SqlProviderServices.ProviderInvariantName, SqlClientFactory.Instance);
            SetProviderServices(SqlProviderServices.ProviderInvariantName, new SqlServerStandIn());
            SetMigrationSqlGenerator(SqlProviderServices.ProviderInvariantName, () => new SqlServerMigrationSqlGenerator());
            SetDefaultConnectionFactory(new SqlConnectionFactory("Data Source=localhost; Integrated Security=True"));
        }
    }
}
