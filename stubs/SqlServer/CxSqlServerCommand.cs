// Stand-in for Microsoft SQL Server (see CxSqlServerFactory.cs): a command run by SQLite after rewriting its T-SQL.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Stubs.SqlServer
{
    /// <summary>
    /// Wraps a SQLite command, keeping the caller's T-SQL in CommandText and writing the rewritten
    /// text into the inner command only at execution.
    /// </summary>
    public sealed class CxSqlServerCommand : DbCommand
    {
        readonly SqliteCommand m_Inner;
        CxSqlServerConnection m_Connection;

        public CxSqlServerCommand(SqliteCommand inner)
        {
            m_Inner = inner;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return m_Inner.CommandTimeout; }
            set { m_Inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_Inner.CommandType; }
            set { m_Inner.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_Inner.UpdatedRowSource; }
            set { m_Inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_Connection; }
            set
            {
                m_Connection = (CxSqlServerConnection)value;
                m_Inner.Connection = m_Connection == null ? null : m_Connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_Inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_Inner.Transaction; }
            set { m_Inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            m_Inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            return m_Inner.CreateParameter();
        }

        /// <summary>
        /// Does nothing in this stub, unlike SqlCommand.Prepare, which prepares the statement on
        /// the server.
        /// </summary>
        public override void Prepare()
        {
        }

        SqliteCommand Rewritten()
        {
            m_Inner.CommandText = CxSqlServerFactory.RewriteSql(CommandText);
            return m_Inner;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Rewritten().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Rewritten().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Rewritten().ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
