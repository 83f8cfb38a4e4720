// Stand-in for SQL Server, which can't be had here: an Entity Framework 6 provider for the invariant
// name Mono.Data.Sqlite. SQL Server's own provider writes the SQL; it is adapted for SQLite and run
// through Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;

namespace Stubs
{
    public sealed class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        private static readonly DbProviderServices sqlServer = SqlProviderServices.Instance;

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // A fixed token, read without opening the connection, unlike SQL Server's provider,
            // which asks the server its version.
            return "2012";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return sqlServer.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree commandTree)
        {
            DbCommand sql = sqlServer.CreateCommandDefinition(manifest, commandTree).CreateCommand();
            DbCommand command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            command.CommandText = Adapt(sql.CommandText);
            foreach (DbParameter given in sql.Parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = given.ParameterName;
                parameter.DbType = given.DbType;
                parameter.Value = given.Value;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }

        private static string Adapt(string sql)
        {
            sql = Regex.Replace(sql, @"^SELECT TOP \((.+?)\)(.*)$", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
            return Regex.Replace(sql.Replace("[dbo].", ""), @"\bN'", "'");
        }
    }
}
