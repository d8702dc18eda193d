/*
 * Once an hour, asks the WSAT store-info client to update the address under the dongle serial
 * number, and logs a refusal as a warning.
 */
using System;
using Prism.Util;
using Prism.Util.Logging;

namespace PrismService.BackgroundProcesses
{
  /// <summary>Hourly, tells WSAT this store's current address, as the UpdateIP remote request does.</summary>
  public class UpdateIP : BackgroundProcess
  {
    public override TimeSpan Frequency { get { return TimeSpan.FromHours(1); } }

    protected override void CoreProcess()
    {
      try
      {
        using (var wsat = WSATStoreInfo.Get().GetStoreInfoClient())
        {
          if (!wsat.UpdateIP(Keylok.Get().iSerialNo))
            Log.Warn("WSAT did not update this store's IP");
        }
      }
      catch (Exception ex)
      {
        // Failures are logged and swallowed; the base class has already stamped the run, so the
        // next try comes an hour later.
        Log.ErrorFormat("Error updating the IP at WSAT: {0}", ex.Message);
      }
    }
  }
}
