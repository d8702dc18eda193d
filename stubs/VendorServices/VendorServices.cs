// Stand-in for the vendor's internet services that PrismService calls, on 127.0.0.1: WSAT
// (Services/GetStoreInfo.asmx: Get, UpdateIP), Weborder (Services/StoreServices.svc: ProcessXML;
// api/upload/file), AtDoor (Services/AtDoorAPI.asmx: GetLatestDriverLocations) and the maps
// service (maps/api/geocode/xml, maps/api/directions/xml). It answers from vendor-data.xml and
// keeps uploads in a folder. Usage: VendorServicesStub.exe <port> <vendor-data.xml> <upload folder>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace VendorServicesStub
{
    static class Program
    {
        static readonly XmlDocument Data = new XmlDocument();
        static string UploadDir;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static void Main(string[] args)
        {
            Data.Load(args[1]);
            UploadDir = args[2];
            Directory.CreateDirectory(UploadDir);
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
            listener.Start();
            Console.WriteLine("Vendor services stand-in listening on 127.0.0.1:{0}", args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            string contentType = "text/xml; charset=utf-8", reply;
            int status = 200;
            try
            {
                byte[] body;
                using (var ms = new MemoryStream())
                {
                    ctx.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                string path = ctx.Request.Url.AbsolutePath;
                Console.WriteLine("{0} {1}", ctx.Request.HttpMethod, ctx.Request.Url);
                Monitor.Enter(Data);
                if (path.EndsWith("/api/upload/file"))
                {
                    reply = "\"" + SaveUpload(body, ctx.Request.ContentType) + "\"";
                    contentType = "application/json";
                }
                else if (path.EndsWith("/maps/api/geocode/xml"))
                    reply = Geocode(ctx.Request.QueryString["address"]);
                else if (path.EndsWith("/maps/api/directions/xml"))
                    reply = Directions(ctx.Request.QueryString);
                else if (path.EndsWith(".asmx") || path.EndsWith(".svc"))
                    reply = Soap(Encoding.UTF8.GetString(body), ctx.Request.RemoteEndPoint.Address.ToString());
                else
                {
                    status = 404;
                    reply = "Not found";
                    contentType = "text/plain";
                }
            }
            catch (Exception ex)
            {
                status = 500;
                contentType = "text/xml; charset=utf-8";
                reply = string.Format("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Server</faultcode><faultstring>{0}</faultstring></s:Fault></s:Body></s:Envelope>", SecurityElement.Escape(ex.Message));
            }
            finally
            {
                if (Monitor.IsEntered(Data))
                    Monitor.Exit(Data);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static XmlElement Store(string pKeylokNo)
        {
            return Data.SelectSingleNode(string.Format("/VendorData/Store[@iKeylokNo='{0}']", pKeylokNo.Replace("'", ""))) as XmlElement;
        }

        /// <summary>Runs the operation the SOAP body names and wraps its result the way the proxies read it.</summary>
        static string Soap(string pEnvelope, string pCaller)
        {
            var doc = new XmlDocument();
            doc.LoadXml(pEnvelope);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            XmlElement op = doc.SelectSingleNode("/s:Envelope/s:Body/*", ns) as XmlElement;
            Func<string, string> arg = name => op.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).FirstOrDefault() ?? "";
            string result;
            switch (op.LocalName)
            {
                case "Get": result = StoreInfo(arg("iKeylokNo"), pCaller); break;
                case "UpdateIP":
                    {
                        XmlElement store = Store(arg("pKeylokNo"));
                        if (null != store)
                            store.SetAttribute("ClientIP", pCaller);
                        result = (null != store).ToString().ToLowerInvariant();
                        break;
                    }
                case "ProcessXML": result = ProcessXML(arg("pStoreKeyNo"), arg("pInputXML")); break;
                case "GetLatestDriverLocations": result = DriverLocations(arg("APIPassword"), arg("StoreKeylok"), arg("StartDate")); break;
                default: throw new Exception("Unknown operation " + op.LocalName);
            }
            return string.Format("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><{0}Response xmlns=\"http://tempuri.org/\"><{0}Result>{1}</{0}Result></{0}Response></s:Body></s:Envelope>",
                op.LocalName, SecurityElement.Escape(result));
        }

        /// <summary>WSAT's StoreInfo for a dongle serial; an unknown one gets an Error.</summary>
        static string StoreInfo(string pKeylokNo, string pCaller)
        {
            var doc = new XmlDocument();
            XmlElement info = (XmlElement)doc.AppendChild(doc.CreateElement("StoreInfo"));
            info.SetAttribute("ClientIP", pCaller);
            info.SetAttribute("EasternTime", DateTime.UtcNow.AddHours(-5).ToString("s", Inv));
            info.SetAttribute("iKeylokNo", pKeylokNo);
            XmlElement store = Store(pKeylokNo);
            if (null == store)
            {
                info.SetAttribute("Error", string.Format("Keylok {0} is not registered", pKeylokNo));
                return doc.OuterXml;
            }
            foreach (string name in new[] { "cName", "cAddress", "cWebportalServerName", "nHoursOff" })
                info.SetAttribute(name, store.GetAttribute(name));
            XmlElement org = (XmlElement)info.AppendChild(doc.CreateElement("OrgInfo"));
            org.SetAttribute("cName", store.GetAttribute("OrgName"));
            org.SetAttribute("UserNotifications", store.GetAttribute("UserNotifications"));
            XmlElement web = (XmlElement)org.AppendChild(doc.CreateElement("WeborderInfo"));
            foreach (string name in new[] { "cWebDirectory", "cWebPathOverride", "cWebServerName" })
                web.SetAttribute(name, store.GetAttribute(name));
            return doc.OuterXml;
        }

        /// <summary>
        /// Weborder's store services: ExtractWebMenuUpload (a web menu zip uploaded before, by its
        /// GUID) and GetStoreInfo; a store that is not known is refused.
        /// </summary>
        static string ProcessXML(string pKeylokNo, string pInputXML)
        {
            XmlElement store = Store(pKeylokNo);
            if (null == store)
                return string.Format("<Error Message=\"Store {0} is not known\"/>", SecurityElement.Escape(pKeylokNo));
            var doc = new XmlDocument();
            doc.LoadXml(pInputXML);
            XmlElement request = doc.DocumentElement;
            switch (request.LocalName)
            {
                case "ExtractWebMenuUpload":
                    {
                        string file = Path.Combine(UploadDir, Path.GetFileName(request.GetAttribute("GUID")) + ".zip");
                        if (!File.Exists(file))
                            return string.Format("<Error Message=\"No upload with GUID '{0}'\"/>", SecurityElement.Escape(request.GetAttribute("GUID")));
                        using (ZipArchive zip = ZipFile.OpenRead(file))
                            request.SetAttribute("Files", string.Join(",", zip.Entries.Select(e => e.FullName)));
                        request.SetAttribute("Success", "true");
                        return request.OuterXml;
                    }
                case "GetStoreInfo":
                    request.SetAttribute("Name", store.GetAttribute("cName"));
                    request.SetAttribute("Address", store.GetAttribute("cAddress"));
                    return request.OuterXml;
                default:
                    return string.Format("<Error Message=\"Unsupported request '{0}'\"/>", request.LocalName);
            }
        }

        /// <summary>The file part of a multipart upload, kept as &lt;guid&gt;.zip.</summary>
        static string SaveUpload(byte[] pBody, string pContentType)
        {
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + pContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"'));
            int start = IndexOf(pBody, Encoding.ASCII.GetBytes("\r\n\r\n"), 0) + 4;
            int end = IndexOf(pBody, boundary, start);
            string guid = Guid.NewGuid().ToString();
            using (var file = File.Create(Path.Combine(UploadDir, guid + ".zip")))
                file.Write(pBody, start, end - start);
            return guid;
        }

        static int IndexOf(byte[] pData, byte[] pFind, int pFrom)
        {
            for (int i = pFrom; i <= pData.Length - pFind.Length; i++)
            {
                int j = 0;
                while (j < pFind.Length && pData[i + j] == pFind[j])
                    j++;
                if (j == pFind.Length)
                    return i;
            }
            throw new Exception("Malformed multipart upload");
        }

        /// <summary>AtDoor: each driver's latest location since pStartDate, for a store and its API password.</summary>
        static string DriverLocations(string pPassword, string pKeylokNo, string pStartDate)
        {
            XmlElement store = Store(pKeylokNo);
            if (null == store || store.GetAttribute("AtDoorPassword") != pPassword)
                return "<Error Message=\"Invalid store or API password\"/>";
            DateTime start = DateTime.Parse(pStartDate, Inv);
            var latest = store.SelectNodes("DriverLocation").OfType<XmlElement>()
                .Where(l => DateTime.Parse(l.GetAttribute("Time"), Inv) >= start)
                .GroupBy(l => l.GetAttribute("DriverNo"))
                .Select(g => g.OrderBy(l => DateTime.Parse(l.GetAttribute("Time"), Inv)).Last());
            return "<DriverLocations>" + string.Concat(latest.Select(l => l.OuterXml)) + "</DriverLocations>";
        }

        /// <summary>
        /// Addresses are looked up only in the data file: the first Address whose lowercased name,
        /// with commas and repeated spaces removed, starts with the query. The public geocoding
        /// service this imitates resolves arbitrary addresses and can return several results, while
        /// this reply holds at most one.
        /// </summary>
        static XmlElement FindAddress(string pAddress)
        {
            Func<string, string> norm = s => string.Join(" ", (s ?? "").ToLowerInvariant().Replace(",", " ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            string find = norm(pAddress);
            return find.Length == 0 ? null : Data.SelectNodes("/VendorData/Address").OfType<XmlElement>().FirstOrDefault(a => norm(a.GetAttribute("Name")).StartsWith(find));
        }

        static string Geocode(string pAddress)
        {
            XmlElement address = FindAddress(pAddress);
            if (null == address)
                return "<GeocodeResponse><status>ZERO_RESULTS</status></GeocodeResponse>";
            return string.Format("<GeocodeResponse><status>OK</status><result><type>street_address</type><formatted_address>{0}</formatted_address><geometry><location><lat>{1}</lat><lng>{2}</lng></location></geometry></result></GeocodeResponse>",
                SecurityElement.Escape(address.GetAttribute("Name")), address.GetAttribute("Lat"), address.GetAttribute("Lng"));
        }

        /// <summary>Legs between the points in order: straight-line distance times 1.3 for the roads, at 40 km/h.</summary>
        static string Directions(System.Collections.Specialized.NameValueCollection pQuery)
        {
            // Parameters other than origin, waypoints and destination, such as travel mode or
            // waypoint optimization, are ignored, and no road routing is done; the public
            // directions service routes over roads and honors those options. A single point
            // missing from the data file makes the whole reply NOT_FOUND.
            var names = new List<string> { pQuery["origin"] };
            if (!string.IsNullOrEmpty(pQuery["waypoints"]))
                names.AddRange(pQuery["waypoints"].Split('|'));
            names.Add(pQuery["destination"]);
            var points = names.Select(FindAddress).ToList();
            if (points.Any(p => null == p))
                return "<DirectionsResponse><status>NOT_FOUND</status></DirectionsResponse>";
            var sb = new StringBuilder("<DirectionsResponse><status>OK</status><route>");
            for (int i = 1; i < points.Count; i++)
            {
                int meters = (int)Math.Round(1.3 * Distance(points[i - 1], points[i]));
                int seconds = (int)Math.Round(meters / (40000 / 3600.0));
                sb.AppendFormat("<leg><start_address>{0}</start_address><end_address>{1}</end_address><distance><value>{2}</value><text>{3:0.0} km</text></distance><duration><value>{4}</value><text>{5} mins</text></duration></leg>",
                    SecurityElement.Escape(points[i - 1].GetAttribute("Name")), SecurityElement.Escape(points[i].GetAttribute("Name")), meters, meters / 1000.0, seconds, (seconds + 59) / 60);
            }
            return sb.Append("</route></DirectionsResponse>").ToString();
        }

        /// <summary>Great-circle distance in meters.</summary>
        static double Distance(XmlElement a, XmlElement b)
        {
            Func<XmlElement, string, double> rad = (e, n) => double.Parse(e.GetAttribute(n), Inv) * Math.PI / 180;
            double dLat = rad(b, "Lat") - rad(a, "Lat"), dLng = rad(b, "Lng") - rad(a, "Lng");
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(rad(a, "Lat")) * Math.Cos(rad(b, "Lat")) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }
    }
}
