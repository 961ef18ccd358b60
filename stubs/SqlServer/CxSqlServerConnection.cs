// Stand-in for Microsoft SQL Server (see CxSqlServerFactory.cs): a connection to a SQLite database.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Forwards its members to an inner SQLite connection and hands out commands already bound to
    /// this connection.
    /// </summary>
    public sealed class CxSqlServerConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = value; }
        }

        public override string Database
        {
            get { return Inner.Database; }
        }

        public override string DataSource
        {
            get { return Inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        /// <summary>
        /// The isolation level is ignored here, unlike SqlConnection, which applies it.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new CxSqlServerCommand(Inner.CreateCommand()) { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
