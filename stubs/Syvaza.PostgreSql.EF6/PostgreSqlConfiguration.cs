// Stand-in for the EF6 registration of the Oracle provider (Oracle.ManagedDataAccess.EntityFramework's config entries):
// the code-based form of it, naming Npgsql's ADO.NET factory and this provider under the invariant name "Npgsql".
using System.Data.Entity;
using Npgsql;

namespace Syvaza.PostgreSql.EF6
{
    public class PostgreSqlConfiguration : DbConfiguration
    {
        public PostgreSqlConfiguration()
        {
            SetProviderFactory(PostgreSqlProviderServices.ProviderInvariantName, NpgsqlFactory.Instance);
            SetProviderServices(PostgreSqlProviderServices.ProviderInvariantName, PostgreSqlProviderServices.Instance);
        }
    }
}
