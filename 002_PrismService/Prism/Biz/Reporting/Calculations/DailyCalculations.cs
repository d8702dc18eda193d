using System.Collections.Generic;
using System.Linq;
using Prism.Biz.Ordering;
using Prism.Data.Entities;

namespace Prism.Biz.Reporting.Calculations
{
    /// <summary>Totals a day's saved orders onto its DAILY record.</summary>
    public class DailyCalculations
    {
        private readonly DAILY _Daily;
        private readonly bool _ExcludeCancelled;

        /// <summary>pExcludeCancelled leaves cancelled checks out of the totals.</summary>
        public DailyCalculations(DAILY pDaily, bool pExcludeCancelled)
        {
            _Daily = pDaily;
            _ExcludeCancelled = pExcludeCancelled;
        }

        /// <summary>
        /// Sets the sales (net and total), the tax and the order count the flags ask for on the
        /// DAILY record; foldIntoDaily also saves them to its row.
        /// </summary>
        public void CalculateDailyPaperwork(bool pSales, bool pTaxes, bool pOrderCount, bool foldIntoDaily)
        {
            var db = PrismApp.Get().db;
            var orders = new List<List<Check>>();
            foreach (ORDERS row in db.Select<ORDERS>("WHERE dDate=@day", new { day = _Daily.START_DATE.Value }))
                using (var order = new Order(row, true))
                    orders.Add(order.Checks.Where(c => !_ExcludeCancelled || !c.lCancelled).ToList());
            List<Check> checks = orders.SelectMany(o => o).ToList();
            if (pSales)
            {
                _Daily.nNetSales = checks.Sum(c => c.nSubTotal);
                _Daily.nTotal = checks.Sum(c => c.nTotal);
            }
            if (pTaxes)
                _Daily.nTax = checks.Sum(c => c.nTax);
            if (pOrderCount)
                _Daily.iOrders = orders.Count(o => o.Count > 0);
            if (foldIntoDaily)
                db.Save(_Daily, true);
        }
    }
}
