/*
 * The tests check CxDbConnection directly on the application's database: how parameters bind, and
 * how ids and transactions behave.
 */
using System;
using Framework.Db;
using Framework.Utils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules of CxDbConnection that the pages and the service rest on, on the SQL Server stand-in.
    /// </summary>
    public class DbTests
    {
        [Fact]
        public void ParametersBindByPositionOrByNameOutsideStringLiterals()
        {
            using (var conn = CxWebClient.OpenDb())
            {
                // Named parameters bind by position, in the order of their first appearance. The
                // same name in any case reuses that value, and the colon inside 'a:b' is not a
                // parameter.
                Assert.Equal("a:b|x|y|x", conn.ExecuteScalar("select 'a:b' || '|' || :First || '|' || :Second || '|' || :first", "x", "y"));
                var values = new CxHashtable { { "SECOND", "y" }, { "First", "x" } };
                // Values from a CxHashtable bind by name regardless of case.
                Assert.Equal("x|y", conn.ExecuteScalar("select :First || '|' || :Second", values));
                Assert.Throws<ExException>(() => conn.ExecuteScalar("select :First || :Second", "x"));
                Assert.Equal("Tracker", conn.ExecuteScalar("select top 1 NAME from Itr_Project order by PROJECTID"));
            }
        }

        [Fact]
        public void RollbackUndoesTransactionAndToleratesNone()
        {
            using (var conn = CxWebClient.OpenDb())
            {
                // A rollback with no open transaction is tolerated, and so is a second rollback
                // after the first.
                conn.Rollback();
                int id = conn.GetNextId();
                Assert.Equal(id + 1, conn.GetNextId());
                conn.BeginTransaction();
                conn.ExecuteCommand("insert into Itr_Project (PROJECTID, NAME) values (:id, 'rolled back')", id);
                conn.Rollback();
                conn.Rollback();
                Assert.Null(conn.ExecuteScalar("select NAME from Itr_Project where PROJECTID = :id", id));
            }
        }
    }
}
