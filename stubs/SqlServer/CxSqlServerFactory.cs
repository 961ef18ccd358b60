// Stand-in for Microsoft SQL Server, which cannot be had on these machines: an ADO.NET provider
// that hands on to SQLite through Mono.Data.Sqlite and rewrites the T-SQL the project's SQL uses.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Provider factory registered in Web.config under the invariant name Stubs.SqlServer.
    /// </summary>
    public sealed class CxSqlServerFactory : DbProviderFactory
    {
        public static readonly CxSqlServerFactory Instance = new CxSqlServerFactory();

        public override DbConnection CreateConnection()
        {
            return new CxSqlServerConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new CxSqlServerCommand(new SqliteCommand());
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        /// <summary>
        /// Rewrites T-SQL that SQLite lacks: "select top N ..." becomes "select ... limit N".
        /// </summary>
        public static string RewriteSql(string sql)
        {
            var match = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return match.Success ? match.Groups[1].Value + match.Groups[3].Value + " limit " + match.Groups[2].Value : sql;
        }
    }
}
