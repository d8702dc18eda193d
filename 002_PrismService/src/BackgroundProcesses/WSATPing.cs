/*
 * Checks internet reachability by pinging a fixed host and, if one is configured, a secondary
 * address, and records the result as Success or Failure. The constructor restores the status last
 * stored through the station controller, so a change can be detected across restarts. Each run of
 * CoreProcess pings, writes the status back as an InternetStatus XML document, and logs a warning
 * when the result differs from the status it started with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.NetworkInformation;
using System.Xml;

using Prism.Util;
using Prism.Biz;
using Prism.Data;
using Prism.Data.Entities;
using Prism.Util.Logging;

namespace PrismService.BackgroundProcesses
{
  public class WSATPing : BackgroundProcess
  {
    public WSATPing()
    {
      LastStatus = ConnectedStatus.Unknown;
      SecondaryPingIP = Settings.GetString(Settings.categoryXMLAndWebInterface.SECONDARY_PING_IP, true);

      this.ReadStatusSignalXML();
    }

    /// <summary>
    /// The setting is read once, when the instance is built, and is taken as whole seconds.
    /// Math.Max turns a zero or negative setting into 1 second.
    /// </summary>
    TimeSpan _PingFrequency = new TimeSpan(0, 0, Math.Max(1, Settings.GetInt(Settings.categoryXMLAndWebInterface.WSAT_PING_FREQUENCY, true)));
    public override TimeSpan Frequency { get { return _PingFrequency; } }


    public enum ConnectedStatus { Unknown, Success, Failure }


    ConnectedStatus _LastStatus;
    public ConnectedStatus LastStatus { get { return _LastStatus; } private set { _LastStatus = value; } }

    private string _SecondaryPingIP;
    public string SecondaryPingIP { get { return _SecondaryPingIP; } set { _SecondaryPingIP = value; } }

    protected override void CoreProcess()
    {

      ConnectedStatus OldStatus = LastStatus;

      // Targets are tried in order, and the loop stops at the first one that answers. The
      // secondary address is pinged only when the fixed host fails both of its attempts.
      var pingATArray = new List<string>()
      {
        "status.vendor.example"
      };
      
      if (!string.IsNullOrEmpty(SecondaryPingIP))
      {
        pingATArray.Add(SecondaryPingIP);
      }

      Ping p = new Ping();

      foreach (var pingAt in pingATArray)
      {
        // Each target gets up to two attempts. The break below leaves only this retry loop, so the
        // check after the loop is what ends the outer loop. Example: the fixed host fails twice
        // and the secondary answers on its first try, giving three pings and a status of Success.
        for (int cnt = 0; cnt < 2; cnt++)
        {
          try
          {
            Log.DebugFormat("Pinging {0}...", pingAt);

            PingReply myPing = p.Send(pingAt);
            if (myPing.Status == IPStatus.Success)
            {
              LastStatus = ConnectedStatus.Success;
              Log.DebugFormat("ping SUCCESS");
              break;
            }

            LastStatus = ConnectedStatus.Failure;
            Log.DebugFormat("ping FAILURE");
          }
          // Mono reports a host it cannot resolve as a SocketException, where .NET wraps it in a
          // PingException.
          catch (Exception ex) when (ex is PingException || ex is System.Net.Sockets.SocketException)
          {
            Log.DebugFormat("ping ERROR");
            LastStatus = ConnectedStatus.Failure;
          }
        }

        if (ConnectedStatus.Success == LastStatus) break;

      }
      p.Dispose();

      // The status is written on every run, not only when it changes, so LastPing is refreshed
      // each time.
      WriteStatusSignalXML();

      if( OldStatus != LastStatus )
        Log.WarnFormat("Internet status changed from {0} to {1}", OldStatus, LastStatus);
    }

    private void ReadStatusSignalXML()
    {
      string xmlStr = PrismApp.Get().StationController.GetInternetStatus();

      if ( xmlStr.HasValue() )
      {
        try
        {
          XmlDocument doc = new XmlDocument();
          doc.LoadXml(xmlStr);

          XmlElement statusEle = (XmlElement)doc.SelectSingleNode("/InternetStatus");
          // Enum.Parse is case-sensitive here. An unknown name or a missing element throws, the
          // error is logged below, and LastStatus stays Unknown.
          LastStatus = (ConnectedStatus)Enum.Parse(typeof(ConnectedStatus), statusEle.GetAttribute("LastStatus"));
        }
        catch (Exception ex)
        {
          Log.ErrorFormat("Unable to read Internet Status XML from Signals table: {0}", ex.ToString());
        }
      }
    }

    private void WriteStatusSignalXML()
    {
      XmlDocument doc = new XmlDocument();
      doc.LoadXml("<InternetStatus/>");

      XmlElement statusEle = (XmlElement)doc.SelectSingleNode("/InternetStatus");

      // The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss timestamp with no time zone.
      statusEle.SetAttribute("LastPing", tLastTime.ToString("s"));
      statusEle.SetAttribute("LastStatus", LastStatus.ToString());

      PrismApp.Get().StationController.SetInternetStatus(doc.OuterXml);
    }
  }
}
