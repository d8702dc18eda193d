/*
 * Looks up addresses and driving routes through the maps web service and turns the answers into
 * the program's own XML. Geocoder and DrivingDirections each build a query, fetch the XML reply
 * through MapsServer.Get and pick fields out of it with MapsServer.Text. They fill a response
 * object whose GetXML writes a Geocode or DrivingDirections element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using Prism.Util;

namespace Prism.Biz.GoogleMaps
{
    /// <summary>The maps web service's XML API, at the MAPS_Server address of Prism.config.</summary>
    internal static class MapsServer
    {
        public static XmlDocument Get(string pApi, string pQuery)
        {
            string server = XMLConfig.GetSettingString("MAPS_Server", "https://maps.googleapis.com/").TrimEnd('/');
            var doc = new XmlDocument();
            // LoadXml throws an XmlException when the reply is not well-formed XML, so callers get
            // an exception rather than an empty document.
            doc.LoadXml(string.Format("{0}/maps/api/{1}/xml?{2}", server, pApi, pQuery).GetStringFromURL());
            return doc;
        }

        public static string Text(XmlNode pNode, string pPath)
        {
            XmlNode node = pNode.SelectSingleNode(pPath);
            // A missing node gives "" instead of null, so a reply without a result leaves Address,
            // Lat and Lng empty.
            return null == node ? "" : node.InnerText;
        }
    }

    public class GeocodeResponse
    {
        public string Status { get; set; }
        public string Address { get; set; }
        public string Lat { get; set; }
        public string Lng { get; set; }

        /// <summary>&lt;Geocode Status=… Address=… Lat=… Lng=…/&gt;, with an Error when nothing was found.</summary>
        public string GetXML()
        {
            var doc = new XmlDocument();
            XmlElement el = doc.CreateAndAddElement("Geocode");
            el.SetAttribute("Status", Status);
            // Address and coordinates are written only for an OK status; any other status gets an
            // Error attribute that carries the status text.
            if ("OK" == Status)
            {
                el.SetAttribute("Address", Address);
                el.SetAttribute("Lat", Lat);
                el.SetAttribute("Lng", Lng);
            }
            else
                el.SetAttribute("Error", string.Format("Address could not be geocoded ({0})", Status));
            return doc.OuterXml;
        }
    }

    public static class Geocoder
    {
        public static GeocodeResponse GeocodeAddress(string pAddress)
        {
            XmlDocument doc = MapsServer.Get("geocode", "address=" + HttpUtility.UrlEncode(pAddress));
            return new GeocodeResponse
            {
                Status = MapsServer.Text(doc, "/GeocodeResponse/status"),
                Address = MapsServer.Text(doc, "/GeocodeResponse/result/formatted_address"),
                Lat = MapsServer.Text(doc, "/GeocodeResponse/result/geometry/location/lat"),
                Lng = MapsServer.Text(doc, "/GeocodeResponse/result/geometry/location/lng")
            };
        }
    }

    public class DrivingDirectionsResponse
    {
        public string Status { get; set; }

        /// <summary>Each leg's start, end, meters and seconds.</summary>
        public List<string[]> Legs { get; set; }

        /// <summary>&lt;DrivingDirections Status=… Distance=… Duration=…&gt; with a Leg per stretch.</summary>
        public string GetXML()
        {
            var doc = new XmlDocument();
            XmlElement el = doc.CreateAndAddElement("DrivingDirections");
            el.SetAttribute("Status", Status);
            if ("OK" != Status)
                el.SetAttribute("Error", string.Format("No directions found ({0})", Status));
            // Totals add each leg's meters and seconds, with a blank value counting as 0; legs of
            // 1200 and 800 meters give Distance 2000. With no legs both totals are 0, and they are
            // still written even when the status is not OK.
            el.SetAttribute("Distance", Legs.Sum(l => l[2].GetInt(0)).ForXML());
            el.SetAttribute("Duration", Legs.Sum(l => l[3].GetInt(0)).ForXML());
            foreach (string[] leg in Legs)
            {
                XmlElement legEl = el.CreateAndAddElement("Leg");
                legEl.SetAttribute("From", leg[0]);
                legEl.SetAttribute("To", leg[1]);
                legEl.SetAttribute("Distance", leg[2]);
                legEl.SetAttribute("Duration", leg[3]);
            }
            return doc.OuterXml;
        }
    }

    public static class DrivingDirections
    {
        /// <summary>Directions from the first waypoint through the others to the last.</summary>
        public static DrivingDirectionsResponse GetDirections(List<string> pWaypoints)
        {
            // First and Last throw on an empty list, and a single waypoint is both origin and
            // destination. For A, B, C, D the middle stops become waypoints=B|C, URL-encoded as a
            // whole.
            string query = string.Format("origin={0}&destination={1}", HttpUtility.UrlEncode(pWaypoints.First()), HttpUtility.UrlEncode(pWaypoints.Last()));
            if (pWaypoints.Count > 2)
                query += "&waypoints=" + HttpUtility.UrlEncode(string.Join("|", pWaypoints.Skip(1).Take(pWaypoints.Count - 2)));
            XmlDocument doc = MapsServer.Get("directions", query);
            return new DrivingDirectionsResponse
            {
                Status = MapsServer.Text(doc, "/DirectionsResponse/status"),
                Legs = doc.SelectNodes("/DirectionsResponse/route/leg").OfType<XmlNode>().Select(leg => new[]
                {
                    MapsServer.Text(leg, "start_address"), MapsServer.Text(leg, "end_address"),
                    MapsServer.Text(leg, "distance/value"), MapsServer.Text(leg, "duration/value")
                }).ToList()
            };
        }
    }
}
