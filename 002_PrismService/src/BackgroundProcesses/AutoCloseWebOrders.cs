/*
 * Once a minute, finds open orders placed before the cutoff, loads each through Order to see
 * whether its first check's type is a web one, and marks only those rows closed.
 */
using System;
using System.Linq;
using Prism.Biz;
using Prism.Biz.Ordering;
using Prism.Data.Entities;
using Prism.Util.Logging;

namespace PrismService.BackgroundProcesses
{
  /// <summary>
  /// Closes web orders left open longer than the AUTO_CLOSE_WEB_ORDERS_MINUTES setting (0 turns
  /// this off).
  /// </summary>
  public class AutoCloseWebOrders : BackgroundProcess
  {
    public override TimeSpan Frequency { get { return TimeSpan.FromMinutes(1); } }

    protected override void CoreProcess()
    {
      int minutes = Settings.GetInt(Settings.categoryXMLAndWebInterface.AUTO_CLOSE_WEB_ORDERS_MINUTES, true);
      if (minutes <= 0)
        return;
      var db = PrismApp.Get().db;
      // The cutoff is Settings.tSystem minus the setting: 20 minutes at 14:00 gives 13:40.
      foreach (ORDERS row in db.Select<ORDERS>("WHERE lClosed=0 AND tOrdered<=@cutoff", new { cutoff = Settings.tSystem.AddMinutes(-minutes) }))
      {
        using (var order = new Order(row.ORDER_NO, true))
        {
          // Only the first check decides, and the Order is disposed before the row is saved.
          if (!order.Checks.First().GetOrderTypeSetting<bool>("lWeb", false))
            continue;
        }
        row.lClosed = true;
        db.Save(row, true);
        Log.InfoFormat("Closed web order {0}, open since {1}", row.ORDER_NO, row.tOrdered);
      }
    }
  }
}
