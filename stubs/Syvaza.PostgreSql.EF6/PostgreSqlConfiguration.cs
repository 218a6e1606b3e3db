// Stand-in for the EF6 registration of the Oracle provider (Oracle.ManagedDataAccess.EntityFramework's config entries):
// the code-based form of it, naming Npgsql's ADO.NET factory and this provider under the invariant name "Npgsql".
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;

namespace Syvaza.PostgreSql.EF6
{
    public class PostgreSqlConfiguration : DbConfiguration
    {
        public PostgreSqlConfiguration()
        {
            SetProviderFactory(PostgreSqlProviderServices.ProviderInvariantName, NpgsqlFactory.Instance);
            SetProviderServices(PostgreSqlProviderServices.ProviderInvariantName, PostgreSqlProviderServices.Instance);
            SetExecutionStrategy(PostgreSqlProviderServices.ProviderInvariantName, () => new BufferingExecutionStrategy());
        }

        // ODP.NET keeps several readers open on one connection (a query run while the results of another are still read);
        // Npgsql allows one. EF reads each query's results whole before handing them on when its execution strategy says
        // it retries on failure: this one says so, and runs each operation once.
        private class BufferingExecutionStrategy : IDbExecutionStrategy
        {
            /// <summary>
            /// Unlike EF's retrying strategies, a failed operation is never rerun here, and the
            /// cancellation token is ignored.
            /// </summary>
            public bool RetriesOnFailure => true;

            public void Execute(Action operation) => operation();

            public TResult Execute<TResult>(Func<TResult> operation) => operation();

            public Task ExecuteAsync(Func<Task> operation, CancellationToken cancellationToken) => operation();

            public Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> operation, CancellationToken cancellationToken) => operation();
        }
    }
}
