/*
 * Checks business rules directly, without starting the service. The timed-order and web-order
 * auto-close jobs run against ORDERS rows the tests insert, and the settings cache is read before
 * and after a direct SETTINGS update. Request-value helpers are checked with literal inputs.
 * AddOrder and Column write and read ORDERS rows through Db. The tests share one database, so each
 * uses its own order numbers, and the settings test restores the value it changes.
 */
using System;
using Prism.Biz;
using Prism.Util;
using PrismService.BackgroundProcesses;
using Xunit;

namespace Prism.Tests
{
    /// <summary>Rules the jobs rest on: background job timing, settings cache, request value parsing.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Inserts an order that is neither printed nor closed, whose XML holds one check with the
        /// given order code. A null wanted time is stored as given; the auto-close test uses that
        /// for orders with no wanted time.
        /// </summary>
        static void AddOrder(int orderNo, string orderCode, DateTime ordered, DateTime? wanted)
        {
            Db.Exec("INSERT INTO ORDERS (ORDER_NO, dDate, tOrdered, tWanted, lPrinted, lClosed, cXML) VALUES (@p0, @p1, @p2, @p3, 0, 0, @p4)",
                orderNo, new DateTime(2026, 12, 14), ordered, wanted, "<Order><Check CheckNo=\"1\" OrderCode=\"" + orderCode + "\"><Item Description=\"Wings\" Price=\"7\"/></Check></Order>");
        }

        /// <summary>
        /// The column name is concatenated into the SQL, so only the literal column names these
        /// tests pass belong here; the order number goes in as a parameter.
        /// </summary>
        static object Column(string column, int orderNo)
        {
            return Db.Scalar("SELECT " + column + " FROM ORDERS WHERE ORDER_NO=@p0", orderNo);
        }

        [Fact]
        public void TimedOrdersPrintsDueOrdersOnceAndRunsOnlyWhenItsFrequencyHasPassed()
        {
            // The wanted time of 890001 passed a minute ago and that of 890002 is an hour ahead,
            // so the first run must print only 890001.
            AddOrder(890001, "D", DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(-1));
            AddOrder(890002, "D", DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));
            var timed = new TimedOrders();
            timed.CheckAndProcess();
            Assert.Equal(true, Column("lPrinted", 890001));
            Assert.Equal(false, Column("lPrinted", 890002));

            // A second call on the same instance comes before its frequency has passed, so even
            // this due order stays unprinted. A new instance has no previous run and prints it at
            // once.
            AddOrder(890003, "D", DateTime.Now.AddHours(-1), DateTime.Now.AddMinutes(-1));
            timed.CheckAndProcess();
            Assert.Equal(false, Column("lPrinted", 890003));
            new TimedOrders().CheckAndProcess();
            Assert.Equal(true, Column("lPrinted", 890003));
        }

        [Fact]
        public void AutoCloseClosesOnlyWebOrdersOpenLongerThanTheSetting()
        {
            // A web order (WD) open 121 minutes must close, while a non-web order (C) of the same
            // age and a web order (WC) open only 110 minutes stay open. The setting therefore has
            // to lie between 110 and 121 minutes.
            AddOrder(891001, "WD", DateTime.Now.AddMinutes(-121), null);
            AddOrder(891002, "C", DateTime.Now.AddMinutes(-121), null);
            AddOrder(891003, "WC", DateTime.Now.AddMinutes(-110), null);
            new AutoCloseWebOrders().CheckAndProcess();
            Assert.Equal(true, Column("lClosed", 891001));
            Assert.Equal(false, Column("lClosed", 891002));
            Assert.Equal(false, Column("lClosed", 891003));
        }

        [Fact]
        public void CachedSettingsKeepTheirValueUntilTheCacheIsCleared()
        {
            // The port is read first so it is cached before the update. GetString with false still
            // returns the new "0", while the cached property keeps 8780. Only after ClearCache
            // does the stored 0 come through, and the property then gives 80.
            Assert.Equal(8780, Settings.PrismServiceHTTPPort);
            Db.Exec("UPDATE SETTINGS SET cValue='0' WHERE cName='PRISMSERVICE_HTTP_PORT'");
            try
            {
                Assert.Equal(8780, Settings.PrismServiceHTTPPort);
                Assert.Equal("0", Settings.GetString("PRISMSERVICE_HTTP_PORT", false));
                Settings.ClearCache();
                Assert.Equal(80, Settings.PrismServiceHTTPPort);
            }
            finally
            {
                // Puts 8780 back and clears the cache again so later tests do not read the cached
                // 80.
                Db.Exec("UPDATE SETTINGS SET cValue='8780' WHERE cName='PRISMSERVICE_HTTP_PORT'");
                Settings.ClearCache();
            }
        }

        [Fact]
        public void RequestValuesParseAsTheRequestsWriteThem()
        {
            // GetInt falls back to its default for non-numeric or empty text. For GetBoolean,
            // "true", "TRUE" and "1" are true, while "yes", "" and null are false. ForXML pads to
            // the given decimals, so 13.5 gives "13.50". Between includes both ends, so 1 and 898
            // pass and 899 fails. SimplePrismCrypt applied twice returns the input.
            Assert.Equal(12, "12".GetInt(0));
            Assert.Equal(0, "twelve".GetInt(0));
            Assert.Equal(-1, "".GetInt(-1));
            Assert.True("true".GetBoolean() && "TRUE".GetBoolean() && "1".GetBoolean());
            Assert.False("yes".GetBoolean() || "".GetBoolean() || ((string)null).GetBoolean());
            Assert.Equal(13.59m, "13.59".GetDecimal());
            Assert.Equal("13.50", 13.5m.ForXML(2));
            Assert.True(1.Between(1, 898) && 898.Between(1, 898) && !899.Between(1, 898));
            Assert.Equal("4111111111111111", Utils.SimplePrismCrypt(Utils.SimplePrismCrypt("4111111111111111")));
        }
    }
}
