using System;
using System.Linq;
using System.Xml;
using PrismService.GetStoreInfo;
using Prism.Biz;
using Prism.Util;
using System.ServiceModel;
using System.IO;
using Prism.Util.Logging;

namespace PrismService {
	public class WSATStoreInfo {
		private static object _GetLock = new object();

		static WSATStoreInfo _Instance = null;
		/// <summary>
		/// The field initializer runs before the constructor body, so the path is set before
		/// RefreshFromWSAT uses it.
		/// </summary>
		private string _CacheFile = Path.Combine(PrismApp.Get().AppDirectory, "WSATInfo.xml");

		/// <summary>
		/// Gets the singleton instance of the WSAT store information.
		/// </summary>
		/// <returns></returns>
		public static WSATStoreInfo Get() {
			// The constructor contacts WSAT while this lock is held, so concurrent first callers
			// wait until that refresh finishes.
			lock (_GetLock) {
				if (null == _Instance) { 
					_Instance = new WSATStoreInfo(); 
				}
			}//lock
			return _Instance; 
		}

		/// <summary>
		/// Returns a web service proxy for the GetStoreInfo service.
		/// </summary>
		/// <returns></returns>
		public GetStoreInfoSoapClient GetStoreInfoClient() {
			// Trailing slashes are trimmed so the joined service path has a single slash.
			string wsatServer = XMLConfig.GetSettingString("WSAT_Server", "http://wsat.galvano.com/").TrimEnd('/');
			if (wsatServer.IsNullOrWhiteSpace()) {
				throw new Exception("WSAT SERVER set to blank in Prism.config!");
			}
			string url = string.Format("{0}/Services/GetStoreInfo.asmx", wsatServer);
			Log.DebugFormat("Connecting to WSAT Server: {0}", url);
			var binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
			var client = new GetStoreInfoSoapClient(binding, new EndpointAddress(url));
			return client;
		}

		/// <summary>
		/// Gets the WSAT store information from the WSAT server, falling back to the cached file. 
		/// If the cached file is also unavailable the information will fail to load.
		/// Once we have information from WSAT it is cached by saving it to an XML file that we can refer to
		/// if WSAT cannot be reached (for example if the internet is offline).
		/// </summary>
		private WSATStoreInfo() {
			RefreshFromWSAT();
		}

		public bool Cached { get; private set; }
		public int KeylokNo { get; private set; }
		public string StoreName { get; private set; }
		public string StoreAddress { get; private set; }
		public string OrgName { get; private set; }

		private string WebDirectory { get; set; }
		private string WebPathOverride { get; set; }
		private string WebServerName { get; set; }
		public string WebPortalServerName { get; set; }

		public string ErrorFromWSAT { get; private set; }
		public string StoreIP { get; private set; }
		public bool UserNotifications { get; private set; }
		public DateTime EasternTime { get; private set; }
		public decimal HoursOff { get; private set; }
		public string WeborderRoot {
			get {
				if (WebServerName.IsNullOrEmpty()) { return ""; }
				string root = WebPathOverride.DefaultIfBlank(WebDirectory);
				if (!root.StartsWith("http")) {
					root = string.Format("http://{0}/{1}", WebServerName, root.TrimStart('/'));
				}
				if (!root.EndsWith("/")) { root += "/"; }
				return root;
			}
		}

		#region Methods

		private void LoadFromXML(XmlElement pStoreInfoXML) {
			var OrgInfo = pStoreInfoXML.SelectSingleNode("OrgInfo") as XmlElement;
			var WeborderInfo = null == OrgInfo ? null : OrgInfo.SelectSingleNode("WeborderInfo") as XmlElement; 

			//Get regardless of success or failure
			StoreIP = pStoreInfoXML.GetAttribute("ClientIP");
			// This is parsed before the success check, so a missing or unparseable EasternTime
			// throws even for an error response.
			EasternTime = DateTime.Parse(pStoreInfoXML.GetAttribute("EasternTime"));
			
			// Store properties are assigned only when iKeylokNo is present and Error is empty.
			// Otherwise they keep their earlier values, which are 0 or null on first load.
			if (pStoreInfoXML.GetAttribute("iKeylokNo").HasValue()) { //Success?
				//Error message may indicate the keylok was not recognized by WSAT
				//in which case we need iKeylokNo = 0 to indicate no success in fetching
				//store information. If there is no error message all should be well
				if (string.IsNullOrEmpty(pStoreInfoXML.GetAttribute("Error"))) {
					//Populate store properties
					KeylokNo = pStoreInfoXML.GetAttribute("iKeylokNo").GetInt(0);
					StoreName = pStoreInfoXML.GetAttribute("cName");
					StoreAddress = pStoreInfoXML.GetAttribute("cAddress");
					WebPortalServerName = pStoreInfoXML.GetAttribute("cWebportalServerName");

					if (null != WeborderInfo) {
						WebDirectory = WeborderInfo.GetAttribute("cWebDirectory");
						WebPathOverride = WeborderInfo.GetAttribute("cWebPathOverride");
						WebServerName = WeborderInfo.GetAttribute("cWebServerName");
					}

					if (null != OrgInfo) {
						OrgName = OrgInfo.GetAttribute("cName");
						// Only the exact lowercase "true" turns notifications on.
						UserNotifications = ("true" == OrgInfo.GetAttribute("UserNotifications"));
					}
					// This is parsed last, so if it fails, the fields above are already assigned.
					HoursOff = decimal.Parse(pStoreInfoXML.GetAttribute("nHoursOff"));
				} else {
					ErrorFromWSAT = pStoreInfoXML.GetAttribute("Error");
				}
			}
		}

		public void RefreshFromWSAT() {
			Log.Debug("<RefreshFromWSAT>");
			try {
				int kl;
				XmlDocument xml;
				try {
					kl = Keylok.Get().iSerialNo;
					// A zero serial is treated like a failed call, so the cached file is used.
					if (0 == kl) { throw new Exception("Keylok is not attached or is malfunctioning(serialno == 0)"); }

					using (var wsat = GetStoreInfoClient()) {
						xml = new XmlDocument();
						xml.LoadXml(wsat.Get(kl));
						// A response without a StoreInfo root makes the next line throw, which
						// also falls back to the cache.
						XmlElement StoreInfo = xml.SelectSingleNode("/StoreInfo") as XmlElement;
						StoreInfo.SetAttribute("WSATServer", XMLConfig.GetSettingString("WSAT_Server", "http://wsat.galvano.com/"));
						LoadFromXML(StoreInfo);
						// The cache is saved only after LoadFromXML succeeds, so an unparseable
						// response never overwrites a good cached copy.
						xml.Save(_CacheFile);
					}
				} catch (Exception err) {
					// An unreachable endpoint gets a short event-log entry, and the full exception
					// goes only to the debug log.
					if (err is EndpointNotFoundException) {//occurs e.g. when internet is off
						Log.DebugFormat("Error loading WSAT Info; technical reason: {0}", err.ToString());
						PrismSvc.LogToEventLog("Error loading WSAT Info:\nInternet failure at Prism Service launch");
					} else {
						PrismSvc.LogToEventLog("Error loading WSAT Info:\n{0}", err.ToString());
					}

					//Fall back on cached info
					try {
						if (!File.Exists(_CacheFile)) {
							throw new FileNotFoundException(string.Format("Cache file does not exist! Unable to load WSAT Info\n{0}", _CacheFile));
						}
						xml = new XmlDocument();
						xml.Load(_CacheFile);
						LoadFromXML(xml.SelectSingleNode("/StoreInfo") as XmlElement);
						PrismSvc.LogToEventLog(string.Format("Cached information loaded from {0}", _CacheFile));
					} catch (Exception cachedError) {
						PrismSvc.LogToEventLog(string.Format("Error loading information from cached WSATInfo.xml\n{0}", cachedError.ToString()));
						// If both sources fail, nothing is thrown and KeylokNo stays 0, which
						// GetAndValidateKeylokNo treats as unavailable.
						return;
					}
				}
			} finally {
				Log.Debug("</RefreshFromWSAT>");
			}
		}

		/// <summary>
		/// Returns the keylok number from Keylok.Get, validating it is nonzero. 
		/// If it's zero, returns the cached value from this object.
		/// Throws an exception if the value ends up being zero.
		/// </summary>
		/// <returns></returns>
		public int GetAndValidateKeylokNo() {
			int kl = Keylok.Get().iSerialNo;
			// A live serial takes precedence over the value loaded from WSAT or the cache.
			if (kl > 0) { return kl; } //KL found; return its number
			Log.Warn("Keylok is not attached or malfunctioning(serialno==0)");
			if (KeylokNo > 0) { return KeylokNo; } //No KL found; fall back on cached value

			//Can't find the keylok, and cached value is zero (undefined); cannot continue
			throw new Exception("Keylok not found, no cached WSATInfo data available");
		}

		/// <summary>
		/// Communicates via http to Weborder StoreServices and calls the ProcessXML method with the specified input XML.
		/// Returns the resulting response XML.
		/// </summary>
		/// <param name="pInputXML"></param>
		/// <returns></returns>
		public string ProcessViaWeborderStoreServices(string pInputXML)
		{
			int kl = GetAndValidateKeylokNo();
			string url = WeborderRoot;
			if (url.IsNullOrEmpty()) { throw new Exception("Weborder server not found"); }

			string wsdlurl = string.Format("{0}/Services/StoreServices.svc?wsdl",url.TrimEnd('/'));
			Log.DebugFormat("Connecting to Weborder StoreServices: {0}", wsdlurl);
			// Transport security is used only for https addresses.
			var binding = new BasicHttpBinding(wsdlurl.StartsWith("https://") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			// This allows responses up to 10 MiB (10 × 1024 × 1024 bytes).
			binding.MaxReceivedMessageSize = 10485760;
			var client = new PrismService.WeborderStoreServices.StoreServicesClient(
				binding, new System.ServiceModel.EndpointAddress(wsdlurl));

			// The client is disposed after the single call.
			using (client) { return client.ProcessXML(kl, pInputXML); }
		}

		/// <summary>
		/// Returns a proxy for communicating with the WEB_AtDoorAPI service.
		/// </summary>
		/// <returns></returns>
		public PrismService.AtDoorAPI.AtDoorAPISoapClient GetAtDoorClient() {
			string url = WeborderRoot;
			if (url.IsNullOrEmpty()) { throw new Exception("Weborder server not found"); }

			string wsdlurl = string.Format("{0}/Services/AtDoorAPI.asmx", url.TrimEnd('/'));
			Log.DebugFormat("Connecting to Weborder AtDoorAPI: {0}", wsdlurl);
			var binding = new BasicHttpBinding(wsdlurl.StartsWith("https://")? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			binding.MaxReceivedMessageSize = 10485760;
			return new PrismService.AtDoorAPI.AtDoorAPISoapClient(binding, new System.ServiceModel.EndpointAddress(wsdlurl));
		}

		#endregion

	}
}
