using System;
using System.ServiceModel;
using System.Xml;
using Prism.Util;
using Prism.Util.Logging;

namespace Prism.Biz
{
    /// <summary>A station's calls to PrismService's StationServices endpoint on this machine.</summary>
    public class StationServices
    {
        /// <summary>The next order number from PrismService, or 0 when it could not be had.</summary>
        public int GetOrderNumber()
        {
            string url = string.Format("http://localhost:{0}/PrismService/StationServices.wsdl", Settings.PrismServiceHTTPPort);
            var factory = new ChannelFactory<IStationServices>(new BasicHttpBinding(), url);
            try
            {
                string reply = factory.CreateChannel().StationRequest(Environment.MachineName, "<GetOrderNumber/>");
                var doc = new XmlDocument();
                doc.LoadXml(reply);
                XmlNode number = doc.SelectSingleNode("/OrderNumber");
                if (null == number)
                {
                    Log.ErrorFormat("GetOrderNumber failed: {0}", reply);
                    return 0;
                }
                return number.InnerText.GetInt(0);
            }
            finally
            {
                factory.Abort();
            }
        }

        /// <summary>
        /// Stand-in for the SMS service that tells a web customer the order's status (1 received,
        /// 2 processed): this machine has no SMS gateway, so the notice goes to the log.
        /// </summary>
        public void SMSNotification(int pOrderNo, int pStatus)
        {
            Log.InfoFormat("SMS notification: order {0}, status {1}", pOrderNo, pStatus);
        }
    }
}
