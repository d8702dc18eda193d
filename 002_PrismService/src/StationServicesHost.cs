/*
 * Hosts the station web service over HTTP and HTTPS and routes each StationRequest to a handler
 * chosen by the root element name of the incoming XML. The static constructor fills a
 * case-insensitive map from request names to static handlers. StationRequest parses the input,
 * looks up the handler, and turns any exception into an Error XML reply. The service runs as one
 * instance that takes concurrent calls, so handlers that read and write shared database rows are
 * serialized through static lock objects: one for the order counter, one for order locks and one
 * for employee locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.ServiceModel.Description;
using Prism.Util;
using Prism.Data;
using Prism.Data.Entities;
using Prism.Util.Logging;
using Prism.Biz;
using Prism.Biz.CreditCardProcessing;
using Prism.Biz.CreditCardProcessing.Heartland;
using Prism.Biz.GoogleMaps;
using Hps.Exchange.PosGateway.Client;


namespace PrismService
{
  /// <summary>
  /// A single service instance handles concurrent calls, so every handler may run on several
  /// threads at once.
  /// </summary>
  [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any, ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
  public class StationServicesHost : IStationServices
  {
    private ServiceHost _host = null;

    /// <summary>
    /// Static field initializers, including _RequestMap, run before this body, so the map already
    /// exists here. Add throws on a duplicate key, and under the case-insensitive comparer two
    /// names that differ only in case count as duplicates, which would fail type initialization.
    /// </summary>
    static StationServicesHost()
    {
      _RequestMap.Add("GetStatus"            ,Process_GetStatus);
      _RequestMap.Add("GetOrderNumber"       ,Process_GetOrderNumber);
      _RequestMap.Add("LockOrder"            ,Process_LockOrder);
      _RequestMap.Add("UnlockOrder"          ,Process_Unlockorder);
      _RequestMap.Add("PrismCards"           ,Process_Prismcards);
      _RequestMap.Add("PAYWARE"              ,Process_Payware);
      _RequestMap.Add("ValutecRequest"       ,Process_ValutecRequest);
      _RequestMap.Add("PosRequest"           ,Process_PorticoPosRequest);
      _RequestMap.Add("PAYWARE_MODEM"        ,Process_PaywareModem);
      _RequestMap.Add("WeborderStoreServices",Process_WeborderStoreServices);
      _RequestMap.Add("Geocode"              ,Process_Geocode);
      _RequestMap.Add("DrivingDirections"    ,Process_DrivingDirections);
      _RequestMap.Add("LockEmployee"         ,Process_LockEmployee);
      _RequestMap.Add("UnlockEmployee"       ,Process_UnlockEmployee);
      _RequestMap.Add("GetDriverLocations"   ,Process_GetDriverLocations);
    }

    public void StartHost()
    {
      try
      {
        //Create a ServiceHost for the StationServicesHost type.
        _host = new ServiceHost(typeof(StationServicesHost));

        var httpBinding = new BasicHttpBinding();
        // Both bindings accept messages and string content up to 1 MiB (1048576 bytes). WCF
        // rejects larger requests before they reach StationRequest.
        httpBinding.MaxReceivedMessageSize = 1048576;
        httpBinding.ReaderQuotas.MaxStringContentLength = 1048576;
        // The plain HTTP endpoint uses no security, while the HTTPS binding below uses transport
        // (TLS) security.
        httpBinding.Security.Mode = BasicHttpSecurityMode.None;

        var httpsBinding = new BasicHttpBinding();
        httpsBinding.MaxReceivedMessageSize = 1048576;
        httpsBinding.ReaderQuotas.MaxStringContentLength = 1048576;
        httpsBinding.Security.Mode = BasicHttpSecurityMode.Transport;

        string httpToUrl = string.Format("http://localhost:{0}/PrismService/StationServices.wsdl", Settings.PrismServiceHTTPPort);
        string httpsToUrl = string.Format("https://localhost:{0}/PrismService/StationServices.wsdl", Settings.PrismServiceHTTPSPort);

        _host.AddServiceEndpoint(typeof(IStationServices), httpBinding , httpToUrl);
        _host.AddServiceEndpoint(typeof(IStationServices), httpsBinding, httpsToUrl);

        // Metadata (WSDL) is served by HTTP GET on the same URLs as the endpoints.
        var smd = new ServiceMetadataBehavior();
        smd.HttpGetEnabled = true;
        smd.HttpGetUrl = new Uri(httpToUrl);
        smd.HttpsGetEnabled = true;
        smd.HttpsGetUrl = new Uri(httpsToUrl);
        _host.Description.Behaviors.Add(smd);

        // Exception details are put into SOAP faults whether or not a debug behavior was already
        // configured. Errors raised by handlers never get this far, because StationRequest returns
        // them as XML.
        ServiceDebugBehavior sdb = _host.Description.Behaviors.Find<ServiceDebugBehavior>();
        if (null == sdb)
        {
          _host.Description.Behaviors.Add(new ServiceDebugBehavior() { IncludeExceptionDetailInFaults = true });
        }
        else
        {
          sdb.IncludeExceptionDetailInFaults = true;
        }

        _host.Open();
      }
      catch (AddressAlreadyInUseException)
      {
        // Open throws this exception when a port is already bound. The message goes to the event
        // log, and the exception is rethrown so startup fails.
        PrismSvc.LogToEventLog("IIS or another program is currently using port 80 or 443! Please disable before attempting to start PrismService");
        throw;
      }
    }

    public void StopHost()
    {
      // Covers StopHost being called before StartHost has created the host.
      if (null != _host)
      {
        _host.Close();
      }
    }

    /// <summary>
    /// Every handler gets the parsed request and the caller's station name, and returns the reply
    /// XML as a string.
    /// </summary>
    delegate string StationServiceFunction(XmlDocument pInputDoc, string pStationName);

    /// <summary>
    /// Keys are compared case-insensitively, so "getstatus" and "GetStatus" reach the same handler.
    /// </summary>
    private static Dictionary<string, StationServiceFunction> _RequestMap = new Dictionary<string, StationServiceFunction>(StringComparer.InvariantCultureIgnoreCase);

    public string StationRequest(string pStationName, string pInputXML)
    {
      string outputXML = "";

      try
      {
        // A request is refused only when a lockout is both signalled and confirmed. The refusal
        // comes back as an Error document, like any other failure.
        if (PrismApp.Get().StationController.LockoutSignalled && PrismApp.Get().StationController.LockoutConfirmed)
          throw new Exception("PrismService is locked out");

        Log.DebugFormat("StationRequest inputXML: {0} chars", null == pInputXML ? 0 : pInputXML.Length);
        var doc = new XmlDocument();
        doc.LoadXml(pInputXML);

        // LocalName ignores any namespace prefix, so a root written as x:GetStatus still maps to
        // GetStatus.
        string requestType = doc.DocumentElement.LocalName;

        //find the request in the request map
        var requestFunction = _RequestMap.GetValueOrDefault(requestType, null);

        if (null==requestFunction)
        {
          // An unknown root name becomes an Error reply through the catch below.
          throw new NotImplementedException(string.Format("Unsupported request type, '{0}'", requestType));
        }

        outputXML = requestFunction(doc, pStationName);
      }
      catch (Exception ex)
      {
        // Any failure, whether malformed XML, a lockout, an unknown request or a handler
        // exception, is returned as <Error Message="...">full exception text</Error> instead of
        // being thrown, so callers must check the root element of the reply.
        var errdoc = new XmlDocument();
        errdoc.LoadXml("<Error/>");
        var errEle = errdoc.SelectSingleNode("Error") as XmlElement;
        
        errEle.SetAttribute("Message", ex.Message);
        errEle.InnerText = ex.ToString();

        outputXML = errdoc.OuterXml;
      }

      Log.DebugFormat("StationRequest outputXML: {0} chars", null == outputXML ? 0 : outputXML.Length);
      return outputXML;
    }

    private static string Process_GetStatus(XmlDocument pInputDoc, string pStationName)
    {
      var outputdoc = new XmlDocument();
      outputdoc.LoadXml("<Status/>");

      var ele = outputdoc.SelectSingleNode("/Status") as XmlElement;
      // ServerTime comes from the server's local clock.
      ele.SetAttribute("ServerTime", XMLExtensions.ForXML(DateTime.Now));

      return outputdoc.OuterXml;
    }

    private static object _OrderNumberLock = new object();

    /// <summary>
    /// Returns the stored value and saves it incremented. With iValue 100, the caller gets 100 and
    /// the next caller gets 101. Single throws unless exactly one ORDER_NO row exists.
    /// </summary>
    private static string Process_GetOrderNumber(XmlDocument pInputDoc, string pStationName)
    {
      var db = PrismApp.Get().db;

      int next_num_tmp = 0;

      // The read, increment and save must not interleave between concurrent calls, or two stations
      // could get the same number. The lock covers only threads in this process.
      lock (_OrderNumberLock)
      {
        //Retrieve the_current number from the KEYGEN table
        var keyGen = db.Select<KEYGEN>("WHERE cKey='ORDER_NO'").Single();
        next_num_tmp = keyGen.iValue;

        //Update the current order number in the KEYGEN table
        ++keyGen.iValue;

        db.Save(keyGen, true);
      }

      //return the next order number
      return string.Format("<OrderNumber>{0}</OrderNumber>", next_num_tmp);
    }

    private static object _OrderSemaphoreLock = new object();

    /// <summary>
    /// Lock rules: if there is no row, a new lock is created for the caller. If the same station
    /// asks (compared case-insensitively), its timestamp is refreshed. Another station takes over
    /// only when the existing lock is more than 15 minutes old; otherwise Success is false.
    /// </summary>
    private static string Process_LockOrder(XmlDocument pInputDoc, string pStationName)
    {
      var db = PrismApp.Get().db;

      var LockOrderEle = pInputDoc.SelectSingleNode("LockOrder") as XmlElement;

      string orderStr = LockOrderEle.GetAttribute("OrderNo");
      if (orderStr.IsNullOrEmpty()) throw new Exception("Order number is required");

      int i_orderNo = orderStr.GetInt(0);

      lock (_OrderSemaphoreLock)
      {
        SEMAPHORE semaphore = db.Select<SEMAPHORE>("WHERE ORDER_NO=@orderNo", new { orderNo = i_orderNo }).SingleOrDefault();

        if (null == semaphore)
        {
          semaphore = new SEMAPHORE
          {
            ORDER_NO = i_orderNo,
            cStation = pStationName,
            tLock = DateTime.Now
          };

          //create a new lock         
          db.Save(semaphore, true);
          LockOrderEle.SetAttribute("Success", true.ForXML());
        }
        else
        {

          if (semaphore.cStation.Equals(pStationName, StringComparison.InvariantCultureIgnoreCase))
          {
            //update the timestamp
            semaphore.tLock = DateTime.Now;

            //update the lock
            db.Save(semaphore, true);
            LockOrderEle.SetAttribute("Success", true.ForXML());
          }
          else
          {
            //test the timestamp
            if ((DateTime.Now - semaphore.tLock.Value).TotalMinutes > 15)
            {
              semaphore.tLock = DateTime.Now;
              semaphore.cStation = pStationName;
              db.Save(semaphore, true);
              LockOrderEle.SetAttribute("Success", true.ForXML());
            }
            else
            {
              LockOrderEle.SetAttribute("Success", false.ForXML());
            }
          }


        }

        // Station and LockTime always report the holder after this call, so on failure they show
        // which station has the lock and since when.
        LockOrderEle.SetAttribute("Station", semaphore.cStation);
        LockOrderEle.SetAttribute("LockTime", semaphore.tLock.Value.ForXML());

      }


      // Returns the request element with Success, Station and LockTime added, not a new document.
      return LockOrderEle.OuterXml;
    }

    /// <summary>
    /// Only the station holding the lock can release it, however old the lock is. A missing lock,
    /// or one held by another station, gives Success false. The row is removed through Delete with
    /// false as its second argument.
    /// </summary>
    private static string Process_Unlockorder(XmlDocument pInputDoc, string pStationName)
    {
      var db = PrismApp.Get().db;

      var unlockOrderEle = pInputDoc.SelectSingleNode("UnlockOrder") as XmlElement;

      string orderStr = unlockOrderEle.GetAttribute("OrderNo");
      if (orderStr.IsNullOrEmpty()) throw new Exception("Order number is required");

      int i_orderNo = orderStr.GetInt(0);

      lock (_OrderSemaphoreLock)
      {
        //fetch the lock
        SEMAPHORE semaphore = db.Select<SEMAPHORE>("WHERE ORDER_NO=@orderNo", new { orderNo = i_orderNo }).SingleOrDefault();

        if (null != semaphore && semaphore.cStation.Equals(pStationName, StringComparison.InvariantCultureIgnoreCase))
        {
          //delete permanently
          db.Delete(semaphore, false);
          unlockOrderEle.SetAttribute("Success", true.ForXML());
        }
        else
        {
          unlockOrderEle.SetAttribute("Success", false.ForXML());
        }
      }

      return unlockOrderEle.OuterXml;
    }

    /// <summary>
    /// Applies the same rules as Process_LockOrder to SEMAPHORE rows keyed by EMPLOYEE_NO. A
    /// separate lock object serializes these calls, so order locking and employee locking do not
    /// block each other.
    /// </summary>
    private static string Process_LockEmployee(XmlDocument inputDoc, string stationName)
    {
      var db = PrismApp.Get().db;

      var lockEmployeeXml = inputDoc.SelectSingleNode("LockEmployee") as XmlElement;

      string empStr = lockEmployeeXml.GetAttribute("EmployeeNumber");
      if (empStr.IsNullOrEmpty()) throw new Exception("Employee number is required.");

      int employeeNumber = empStr.GetInt(0);

      lock (_EmployeeSemaphoreLock)
      {
        SEMAPHORE semaphore = db.Select<SEMAPHORE>("WHERE EMPLOYEE_NO=@employee", new { employee = employeeNumber }).SingleOrDefault();

        if (null == semaphore)
        {
          semaphore = new SEMAPHORE
          {
            EMPLOYEE_NO = employeeNumber,
            cStation = stationName,
            tLock = DateTime.Now
          };
          
          db.Save(semaphore, true);
          lockEmployeeXml.SetAttribute("Success", true.ForXML());
        }
        else
        {
          // Update if from same station.
          if (semaphore.cStation.Equals(stationName, StringComparison.InvariantCultureIgnoreCase))
          {
            semaphore.tLock = DateTime.Now;

            db.Save(semaphore, true);
            lockEmployeeXml.SetAttribute("Success", true.ForXML());
          }
          else // New station, determine if new lock should be created
          {
            //test the timestamp
            if ((DateTime.Now - semaphore.tLock.Value).TotalMinutes > 15)
            {
              semaphore.tLock = DateTime.Now;
              semaphore.cStation = stationName;
              db.Save(semaphore, true);
              lockEmployeeXml.SetAttribute("Success", true.ForXML());
            }
            else
            {
              lockEmployeeXml.SetAttribute("Success", false.ForXML());
            }
          }
        }

        lockEmployeeXml.SetAttribute("Station", semaphore.cStation);
        lockEmployeeXml.SetAttribute("LockTime", semaphore.tLock.Value.ForXML());
      }

      return lockEmployeeXml.OuterXml;
    }

    /// <summary>
    /// Works like Process_Unlockorder, but for employee locks: only the holding station can
    /// release.
    /// </summary>
    private static string Process_UnlockEmployee(XmlDocument inputDoc, string stationName)
    {
      var db = PrismApp.Get().db;

      var unlockEmployeeXml = inputDoc.SelectSingleNode("UnlockEmployee") as XmlElement;

      string empStr = unlockEmployeeXml.GetAttribute("EmployeeNumber");
      if (empStr.IsNullOrEmpty()) throw new Exception("Employee number is required.");

      int employeeNumber = empStr.GetInt(0);

      lock (_EmployeeSemaphoreLock)
      {
        //fetch the lock
        SEMAPHORE semaphore = db.Select<SEMAPHORE>("WHERE EMPLOYEE_NO=@employee", new { employee = employeeNumber }).SingleOrDefault();

        if (null != semaphore && semaphore.cStation.Equals(stationName, StringComparison.InvariantCultureIgnoreCase))
        {
          //delete permanently
          db.Delete(semaphore, false);
          unlockEmployeeXml.SetAttribute("Success", true.ForXML());
        }
        else
        {
          unlockEmployeeXml.SetAttribute("Success", false.ForXML());
        }
      }

      return unlockEmployeeXml.OuterXml;
    }

    /// <summary>
    /// This object is static, so one monitor is shared by every concurrent employee lock or unlock
    /// request.
    /// </summary>
    private static object _EmployeeSemaphoreLock = new object();

    private static string Process_Prismcards(XmlDocument pInputDoc, string pStationName)
    {
      // Forwards the whole request document, including its root, and returns the server's reply
      // unchanged.
      return CCServer_PrismCards.SendXMLToServer(pInputDoc.OuterXml);
    }

    private static string Process_Payware(XmlDocument pInputDoc, string pStationName)
    {
      // Only the content inside the PAYWARE root is forwarded, without the wrapper element.
      return CCServer_Payware.SendXMLToServer(pInputDoc.SelectSingleNode("/PAYWARE").InnerXml);
    }

    // Request and Response definitions in Prism.Biz.CreditCardProcessing.CCServer_Valutec
    private static string Process_ValutecRequest(XmlDocument pInputDoc, string pStationName)
    {
      // The whole document is deserialized into the typed request, so its root must match what
      // ValutecRequest expects.
      CCServer_Valutec.ValutecRequest request = pInputDoc.OuterXml.DeserializeFromXML<CCServer_Valutec.ValutecRequest>();

      CCServer_Valutec.ValutecResponse response = CCServer_Valutec.ProcessRequest(request);

      return response.SerializeToXML<CCServer_Valutec.ValutecResponse>();
    }

    private static string Process_PorticoPosRequest(XmlDocument pInputDoc, string pStationName)
    {
      // As with Valutec, the document becomes a typed PosRequest, and the typed response is
      // serialized back to XML.
      PosRequest request = pInputDoc.OuterXml.DeserializeFromXML<PosRequest>();

      PosResponse response = PorticoGateway.ProcessRequest(request);

      return response.SerializeToXML<PosResponse>();
    }

    private static string Process_PaywareModem(XmlDocument pInputDoc, string pStationName)
    {
      // Like Process_Payware, this forwards only the inner XML of the PAYWARE_MODEM root.
      return PaywareDialer.Process(pInputDoc.SelectSingleNode("/PAYWARE_MODEM").InnerXml);
    }

    private static string Process_Heartland(XmlDocument pInputDoc, string pStationName)
    {
      return CCServer_Heartland.SendXMLToServer(pInputDoc.OuterXml);
    }

    private static string Process_WeborderStoreServices(XmlDocument pInputDoc, string pStationName)
    {
      WSATStoreInfo info = WSATStoreInfo.Get();

      // Passes on the inner XML of the root, dropping the WeborderStoreServices wrapper.
      return info.ProcessViaWeborderStoreServices(pInputDoc.DocumentElement.InnerXml);
    }

    private static string Process_Geocode(XmlDocument pInputDoc, string pStationName)
    {
      var geocodeEle = pInputDoc.SelectSingleNode("/Geocode") as XmlElement;

      // The element's text is the address to geocode.
      GeocodeResponse response = Geocoder.GeocodeAddress(geocodeEle.InnerText);

      return response.GetXML();
    }

    private static string Process_DrivingDirections(XmlDocument pInputDoc, string pStationName)
    {
      var dirEle = pInputDoc.SelectSingleNode("/DrivingDirections") as XmlElement;

      List<string> waypoints = new List<string>();

      // Waypoints are taken from the direct Waypoint children in document order, and that order is
      // the route order.
      foreach (var ele in dirEle.SelectNodes("Waypoint").OfType<XmlElement>())
      {
        waypoints.Add(ele.InnerText);
      }

      DrivingDirectionsResponse response = DrivingDirections.GetDirections(waypoints);

      return response.GetXML();
    }

    private static string Process_GetDriverLocations(XmlDocument pInputDoc, string pStationName)
    {
      var info = WSATStoreInfo.Get();
      // This runs before any remote call. Any exception it throws reaches StationRequest and comes
      // back as an Error reply.
      int iKeylokNo = info.GetAndValidateKeylokNo();

      // The client is disposed once the reply string has been returned.
      using (var atDoor = info.GetAtDoorClient())
      {
        return atDoor.GetLatestDriverLocations(Settings.GetString(Settings.categoryMapping.MAPPING_ATDOORAPI_PASSWORD, true), iKeylokNo, Settings.dSystem);
      }
    }
  }
}
