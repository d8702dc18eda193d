/*
 * Every 30 seconds, loads each unprinted order whose wanted time has come and prints it unless its
 * first check is cancelled.
 */
using System;
using System.Linq;
using Prism.Biz;
using Prism.Biz.Ordering;
using Prism.Data.Entities;

namespace PrismService.BackgroundProcesses
{
  /// <summary>Prints saved orders whose wanted time has come; a printed order is not printed again.</summary>
  public class TimedOrders : BackgroundProcess
  {
    public override TimeSpan Frequency { get { return TimeSpan.FromSeconds(30); } }

    protected override void CoreProcess()
    {
      var due = PrismApp.Get().db.Select<ORDERS>("WHERE lPrinted=0 AND tWanted IS NOT NULL AND tWanted<=@now", new { now = Settings.tSystem });
      foreach (ORDERS row in due)
      {
        using (var order = new Order(row.ORDER_NO, false))
        {
          // A skipped order keeps lPrinted false, so the query returns it again on each pass.
          if (order.Checks.First().lCancelled)
            continue;
          order.bNonGUIPrint = true;
          order.Print(true, false, false, false);
        }
      }
    }
  }
}
