/*
 * Opens a database connection through the configured provider and runs SQL on it, optionally
 * inside one transaction. Each Execute method builds its command with CreateCommand, which
 * rewrites every :name placeholder as @name and binds one parameter per distinct name. Values come
 * either from an object array in order of first appearance (ByPosition) or from an IxValueProvider
 * by name (ByName). GetNextId increments a shared sequence row and reads it back, joining the
 * caller's transaction if one is open. Dispose rolls back any transaction still open before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Framework.Utils;

namespace Framework.Db
{
    /// <summary>
    /// Open connection to the database with an optional transaction.
    /// SQL takes parameters as :name; values given as params object[] are bound
    /// by position (order of first appearance), an IxValueProvider binds them by name.
    /// </summary>
    public class CxDbConnection : IDisposable
    {
        /// <summary>
        /// m_Transaction is null whenever no transaction is open; InTransaction, Commit, Rollback
        /// and CreateCommand all depend on that.
        /// </summary>
        protected DbConnection m_Connection;
        protected DbTransaction m_Transaction;

        public CxDbConnection(string connectionString, string providerName)
        {
            // The provider name picks the DbProviderFactory, so the constructor returns an already
            // opened connection of that provider's type.
            m_Connection = DbProviderFactories.GetFactory(providerName).CreateConnection();
            m_Connection.ConnectionString = connectionString;
            m_Connection.Open();
        }

        public bool InTransaction
        {
            get { return m_Transaction != null; }
        }

        public void BeginTransaction()
        {
            // Only one transaction is tracked at a time; commands created after this call are
            // enlisted in it through CreateCommand.
            m_Transaction = m_Connection.BeginTransaction();
        }

        public void Commit()
        {
            if (m_Transaction == null)
                return;
            m_Transaction.Commit();
            // Clearing the field turns a later Rollback or Dispose into a no-op for the committed
            // work.
            m_Transaction = null;
        }

        /// <summary>
        /// Rolls back the open transaction; does nothing when none is open.
        /// </summary>
        public void Rollback()
        {
            if (m_Transaction == null)
                return;
            m_Transaction.Rollback();
            m_Transaction = null;
        }

        public IDataReader ExecuteReader(string sql, params object[] values)
        {
            return CreateCommand(sql, ByPosition(values)).ExecuteReader();
        }

        public IDataReader ExecuteReader(string sql, IxValueProvider values)
        {
            return CreateCommand(sql, ByName(values)).ExecuteReader();
        }

        public object ExecuteScalar(string sql, params object[] values)
        {
            using (var command = CreateCommand(sql, ByPosition(values)))
                return command.ExecuteScalar();
        }

        public object ExecuteScalar(string sql, IxValueProvider values)
        {
            using (var command = CreateCommand(sql, ByName(values)))
                return command.ExecuteScalar();
        }

        public int ExecuteCommand(string sql, params object[] values)
        {
            using (var command = CreateCommand(sql, ByPosition(values)))
                return command.ExecuteNonQuery();
        }

        public int ExecuteCommand(string sql, IxValueProvider values)
        {
            using (var command = CreateCommand(sql, ByName(values)))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the next id of the framework's sequence (table Framework_Sequence).
        /// </summary>
        public int GetNextId()
        {
            // When the caller already has a transaction open, the increment and the read join it
            // and are committed or rolled back by the caller. Otherwise they get their own
            // transaction here.
            bool ownTransaction = !InTransaction;
            if (ownTransaction)
                BeginTransaction();
            try
            {
                ExecuteCommand("update Framework_Sequence set LastId = LastId + 1");
                int id = Convert.ToInt32(ExecuteScalar("select LastId from Framework_Sequence"));
                if (ownTransaction)
                    Commit();
                return id;
            }
            finally
            {
                // After a successful Commit the field is already null, so this Rollback does
                // nothing; it only undoes the own transaction when the update or the read threw.
                if (ownTransaction)
                    Rollback();
            }
        }

        /// <summary>
        /// The index is the count of distinct names met so far. For "where A = :a or B = :b or C =
        /// :a", :a takes values[0] and :b takes values[1]. Too few values throws ExException naming
        /// the parameter.
        /// </summary>
        static Func<string, int, object> ByPosition(object[] values)
        {
            return (name, index) =>
            {
                if (values == null || index >= values.Length)
                    throw new ExException(string.Format("No value is given for parameter '{0}'.", name));
                return values[index];
            };
        }

        static Func<string, int, object> ByName(IxValueProvider values)
        {
            // The index is ignored; each name is looked up in the provider.
            return (name, index) => values[name];
        }

        /// <summary>
        /// Creates the command, rewriting each :name outside string literals as @name.
        /// </summary>
        protected DbCommand CreateCommand(string sql, Func<string, int, object> valueOf)
        {
            var command = m_Connection.CreateCommand();
            command.Transaction = m_Transaction;
            var names = new List<string>();
            var text = new StringBuilder();
            bool inString = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                // A doubled quote inside a literal toggles twice, so the scan stays inside the
                // string.
                if (c == '\'')
                    inString = !inString;
                // A colon preceded by another colon is not a parameter. In "x::int" the first
                // colon is followed by a colon and the second follows one, so both are copied as
                // they are.
                if (!inString && c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_')
                    && (i == 0 || sql[i - 1] != ':'))
                {
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                        end++;
                    string name = sql.Substring(i + 1, end - i - 1);
                    // Names match case-insensitively. A repeated name reuses the first spelling
                    // and its parameter, so no second value is consumed.
                    string known = names.Find(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
                    if (known != null)
                        name = known;
                    else
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@" + name;
                        // A null value is bound as DBNull.Value.
                        parameter.Value = valueOf(name, names.Count) ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                        names.Add(name);
                    }
                    text.Append('@').Append(name);
                    // The loop's own increment moves i to end, the first character after the name.
                    i = end - 1;
                    continue;
                }
                text.Append(c);
            }
            command.CommandText = text.ToString();
            return command;
        }

        public void Dispose()
        {
            // Work in a transaction that was never committed is rolled back before the connection
            // closes.
            Rollback();
            m_Connection.Dispose();
        }
    }
}
