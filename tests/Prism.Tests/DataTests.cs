/*
 * Exercises the data layer against the seeded test database: LINQ to SQL reads and the typed
 * parameters it sends, SqlClient errors on an open connection, DBContext's Select, Save and
 * Delete, long text through the event log, and DBImportExport copying a table set into a SQLite
 * file. All the tests reach the database through PrismApp.Get(), using either its db context or
 * its dbSettings, so they rely on the seeded rows being present. The save test deletes the
 * SEMAPHORE row it inserts before it ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using PeldeZo;
using Prism.Biz;
using Prism.Biz.ImportExport;
using Prism.Data;
using Prism.Data.Entities;
using Xunit;

namespace Prism.Tests
{
    /// <summary>The DAL's rules and the SQL Server stand-in's handling of what LINQ to SQL and SqlClient send.</summary>
    public class DataTests
    {
        /// <summary>
        /// Each access goes through PrismApp.Get().db, the same accessor the other tests use for
        /// the connection settings.
        /// </summary>
        static DBContext Context
        {
            get { return PrismApp.Get().db; }
        }

        [Fact]
        public void LinqToSqlReadsBitMoneyDateAndNullColumnsAndSendsTypedParameters()
        {
            using (var linq = new MenuMappingDataContext(PrismApp.Get().dbSettings.ConnectionString))
            {
                // Single() throws unless exactly one active price is above 10, so the money and
                // bit comparisons must work in the query the server runs.
                PRICING expensive = linq.PRICINGs.Where(p => p.nPrice > 10m && !p.lInactive).Single();
                Assert.Equal(12.49m, expensive.nPrice);
                Assert.Equal("D", expensive.cOrderType);
                // A null tUpdate column must come back as null rather than a default DateTime.
                Assert.Null(linq.PRODCODEs.First(p => p.cCode == "PZ").tUpdate);
                Assert.Equal(2, linq.PRODCODEs.Count(p => p.lPrimary));
            }
        }

        [Fact]
        public void ErrorsReachTheClientAndTheConnectionStaysUsable()
        {
            using (DALConnection conn = Context.DAL.ConnectDB())
            {
                var cmd = ((SqlConnection)conn.RawConn).CreateCommand();
                cmd.CommandText = "SELECT * FROM NO_SUCH_TABLE";
                // The Dispose inside the lambda closes any reader ExecuteReader returns; the
                // exception must surface here before the same command is reused.
                Assert.Throws<SqlException>(() => cmd.ExecuteReader().Dispose());
                cmd.CommandText = "SELECT COUNT(*) FROM PRICESIZE";
                // ExecuteScalar returns a boxed int, so the comparison with 3 is int to int;
                // getting an answer shows the failed query left the connection usable.
                Assert.Equal(3, cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void SelectTakesAWholeQueryAWhereOrOrderClauseOrABareCondition()
        {
            // A full SELECT is used as written, with @key bound from the anonymous object's
            // property of the same name.
            Assert.True(Context.Select<KEYGEN>("SELECT * FROM KEYGEN WHERE cKey=@key", new { key = "ORDER_NO" }).Single().iValue >= 1001);
            // A clause that starts with WHERE is run against the entity's own table, and the bool
            // property binds to the bit column lWeb is compared with.
            Assert.Equal("WD", Context.Select<ORDERTYPES>("WHERE lWeb=1 AND lNotify=@notify", new { notify = true }).Single().cOrderCode);
            // A bare condition gets its own WHERE, and the ORDER BY after it puts Pizza before
            // Wings.
            Assert.Equal(new[] { "Pizza", "Wings" }, Context.Select<PRODCODE>("lPrimary=1 ORDER BY iSequence").Select(p => p.cCodeName));
            // ORDER BY alone needs no WHERE; descending iID puts the last ORDERTYPES row first.
            Assert.Equal("WC", Context.Select<ORDERTYPES>("ORDER BY iID DESC").First().cOrderCode);
        }

        [Fact]
        public void SaveInsertsANewEntityTakingItsKeyAndUpdatesASavedOne()
        {
            var semaphore = new SEMAPHORE { ORDER_NO = 555000, cStation = "DAL", tLock = new DateTime(2026, 12, 14, 10, 11, 12, 340) };
            // With iID still 0, Save inserts the row and writes the new key back into iID.
            Context.Save(semaphore, false);
            Assert.NotEqual(0, semaphore.iID);

            semaphore.cStation = "DAL2";
            // The iID is now nonzero, so this Save updates the same row; a second insert would
            // make Single() below throw.
            Context.Save(semaphore, false);
            SEMAPHORE saved = Context.Select<SEMAPHORE>("WHERE ORDER_NO=555000").Single();
            Assert.Equal(semaphore.iID, saved.iID);
            Assert.Equal("DAL2", saved.cStation);
            // tLock carries 340 milliseconds, so equality shows the datetime parameter keeps
            // fractional seconds.
            Assert.Equal(semaphore.tLock, saved.tLock);
            // EMPLOYEE_NO was never set, so it must read back as null.
            Assert.Null(saved.EMPLOYEE_NO);

            // Deleting the row lets the test run again without Single() above finding two rows.
            Context.Delete(saved, false);
            Assert.Empty(Context.Select<SEMAPHORE>("WHERE ORDER_NO=555000"));
        }

        [Fact]
        public void TextOver4000CharactersTravelsBothWays()
        {
            // 9000 characters go well past 4000, and the trailing é checks that a non-ASCII
            // character survives the round trip.
            string details = new string('x', 9000) + "é";
            Prism.Biz.EventLogging.EventLogger.XMLLogEvent("Long", details);
            // Ordering by iID DESC reads the newest 'Long' event, since earlier runs may have left
            // others.
            Assert.Equal(details, Db.Scalar("SELECT cDetails FROM EVENTLOG WHERE cEvent='Long' ORDER BY iID DESC"));
        }

        [Fact]
        public void ExportCopiesTheSetsTablesIntoASqliteFileAndReportsAFailure()
        {
            string file = Path.Combine(Path.GetTempPath(), "prism-export-test.db");
            // Deleting the file first makes the export start from an empty file.
            File.Delete(file);
            var tables = new List<string>();
            // The callback records each table name as it is reported, so the list gives the order
            // in which the tables were copied.
            var result = new DBImportExport().Execute(PrismApp.Get().dbSettings, DBSettings.SQLite(file), TableExportSet.GetWebExport(), (percent, table) => tables.Add(table));
            // CoreException is passed as the assertion message, so a failed export shows its
            // underlying error.
            Assert.True(result.Success, Convert.ToString(result.CoreException));
            Assert.Equal(TableExportSet.GetWebExport().Tables, tables);
            using (DALConnection conn = new DAL(DBSettings.SQLite(file)).ConnectDB())
            using (IDbCommand cmd = conn.RawConn.CreateCommand())
            {
                cmd.CommandText = "SELECT group_concat(cName) FROM PRICESIZE";
                // group_concat joins the names into one string, which checks that all three rows
                // arrived.
                Assert.Equal("Small,Medium,Large", cmd.ExecuteScalar());
                cmd.CommandText = "SELECT nPrice FROM PRICING WHERE iSizeID=3";
                // Convert.ToDecimal lets the comparison hold whatever numeric type SQLite hands
                // the price back as.
                Assert.Equal(12.49m, Convert.ToDecimal(cmd.ExecuteScalar()));
            }

            // A table the source does not have makes Execute fail, and the SqlException is
            // reported in the result rather than thrown.
            var failed = new DBImportExport().Execute(PrismApp.Get().dbSettings, DBSettings.SQLite(file), new TableExportSet("NO_SUCH_TABLE"), null);
            Assert.False(failed.Success);
            Assert.IsType<SqlException>(failed.CoreException);
        }
    }
}
