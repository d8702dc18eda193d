/*
 * Hosts a WCF service that takes one XML string per call and answers with another XML string.
 * RemoteRequest first checks the station's shutdown and lockout flags. It then uses the root
 * element's local name to pick a static handler from a case-insensitive table that the static
 * constructor builds once. Most handlers write attributes or child elements into the request
 * document and return it whole, so the client gets its own request back with results filled in;
 * others build a new document or pass on a string from another service. An exception that reaches
 * RemoteRequest becomes an Error element, while order handling turns its own failures into an
 * Order result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using System.Xml.XPath;
using System.Threading;
using log4net;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using Prism;
using Prism.Biz;
using Prism.Biz.EventLogging;
using Prism.Biz.CreditCardProcessing;
using Prism.Biz.Ordering;
using Prism.Biz.Printing.Receipts;
using Prism.Biz.ImportExport;
using Prism.Data;
using Prism.Util;
using Prism.Util.Logging;
using BaseEntity = Prism.Data.BaseEntity;
using DBContext = Prism.Data.DBContext;

namespace PrismService
{

	/// <summary>
	/// Service that provides remote connection capabilities. Requests are received via XML text.
	/// </summary>
	[ServiceBehavior( ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single,
		AddressFilterMode = AddressFilterMode.Any )]
	public class RemoteServicesHost : IRemoteServices
	{
		
		/// <summary>
		/// Every handler gets the parsed request and its root element and returns the full response
		/// XML as a string.
		/// </summary>
		private delegate string RemoteServiceFunction( XmlDocument pInputDoc, XmlElement pTopElement );
		/// <summary>
		/// Static and filled once by the static constructor, then only read, so concurrent requests
		/// look up handlers from the same table. Keys ignore case, so a root element named order
		/// reaches Process_Order.
		/// </summary>
		private static Dictionary<string, RemoteServiceFunction> _RequestMap;

		/// <summary>
		/// Request types still served while the station controller signals a lockout. This set uses
		/// the default case-sensitive comparer, so during lockout the root name must match these
		/// spellings exactly, even though the handler table ignores case.
		/// </summary>
		private HashSet<string> OperationsThatWorkWhileLockedOut = new HashSet<string>( new string[] { 
			"LogEvent", "UploadWebMenu", "UpdateIP", "StartStorenetUpload", "StartStorenetBackupServerUpload" } );
		/// <summary>
		/// Set by StartHost and null until then, which StopHost checks.
		/// </summary>
		private ServiceHost _host = null;

		///<summary></summary>
		static RemoteServicesHost()
		{
			// Add throws on a duplicate key, which would fail the type initializer and every later
			// use of the class, so each request type name here has to be unique.
			_RequestMap = new Dictionary<string, RemoteServiceFunction>( StringComparer.InvariantCultureIgnoreCase );

			//Add lookups
			_RequestMap.Add( "GetOrderNo", new RemoteServiceFunction( Process_GetOrderNo ) );
			_RequestMap.Add( "LogEvent", new RemoteServiceFunction( Process_LogEvent ) );
			_RequestMap.Add( "Gift", new RemoteServiceFunction( Process_Gift ) );
			_RequestMap.Add( "Credit", new RemoteServiceFunction( Process_Credit ) );
			_RequestMap.Add( "PaywareDeleteContract", new RemoteServiceFunction( Process_PaywareDeleteContract ) );
			_RequestMap.Add( "CreditAddTip", new RemoteServiceFunction( Process_CreditAddTip ) );
			_RequestMap.Add( "CreditVoid", new RemoteServiceFunction( Process_CreditVoid ) );
			_RequestMap.Add( "Order", new RemoteServiceFunction( Process_Order ) );
			_RequestMap.Add( "GetDriverRun", new RemoteServiceFunction( Process_GetDriverRun ) );
			_RequestMap.Add("AreaTypeGet", new RemoteServiceFunction(Process_AreaTypeGet));
			_RequestMap.Add("PhoneListGet", new RemoteServiceFunction(Process_PhoneListGet));
			_RequestMap.Add("StreetGet", new RemoteServiceFunction(Process_StreetGet));
			_RequestMap.Add("SectorGet", new RemoteServiceFunction(Process_SectorGet));
			_RequestMap.Add("CityGet", new RemoteServiceFunction(Process_CityGet));
			_RequestMap.Add("ZipCheck", new RemoteServiceFunction(Process_ZipCheck));
			_RequestMap.Add("UploadWebMenu", new RemoteServiceFunction(Process_UploadWebMenu));
			_RequestMap.Add("WeborderStoreService", new RemoteServiceFunction(Process_WeborderStoreService));
			_RequestMap.Add("UpdateIP", new RemoteServiceFunction(Process_UpdateIP));
			_RequestMap.Add("StartStorenetUpload", new RemoteServiceFunction(Process_StartStorenetUpload));
			_RequestMap.Add("StartStorenetBackupServerUpload", new RemoteServiceFunction(Process_StartStorenetBackupServerUpload));
			_RequestMap.Add("UpdateAccessPeriod", new RemoteServiceFunction(Process_UpdateAccessPeriod));
			_RequestMap.Add("StorenetKeyIndicators", new RemoteServiceFunction(Process_StorenetKeyIndicators));
		}

		//=================================================================================
		///<summary>Start the host</summary>
		public void StartHost()
		{
			// Only a port conflict is handled here, by logging and rethrowing; other failures
			// reach the caller unchanged.
			try
			{
				// The host is built from the type, and the ServiceBehavior attribute makes it use
				// one instance that serves calls concurrently, so handlers can run in parallel.
				_host = new ServiceHost( typeof( RemoteServicesHost ) );

				BasicHttpBinding binding = new BasicHttpBinding();
				// 1048576 bytes is 1 MiB; WCF rejects larger messages or string contents before
				// RemoteRequest runs. The secure binding below uses the same limits.
				binding.MaxReceivedMessageSize = 1048576;
				binding.ReaderQuotas.MaxStringContentLength = 1048576;
				binding.Security.Mode = BasicHttpSecurityMode.None;
				// Same contract on a second binding with transport security, so clients may call
				// over plain HTTP or HTTPS.
				BasicHttpBinding secureBinding = new BasicHttpBinding();
				secureBinding.MaxReceivedMessageSize = 1048576;
				secureBinding.ReaderQuotas.MaxStringContentLength = 1048576;
				secureBinding.Security.Mode = BasicHttpSecurityMode.Transport;

				// Ports come from settings, and each endpoint address is also used as the metadata
				// address below, so the WSDL is served by GET on the endpoint path.
				string httpCfgUrl = string.Format("http://localhost:{0}/PrismService/RemoteServices.wsdl", Settings.PrismServiceHTTPPort);
				string httpsCfgUrl = string.Format("https://localhost:{0}/PrismService/RemoteServices.wsdl", Settings.PrismServiceHTTPSPort);
				_host.AddServiceEndpoint(typeof(IRemoteServices), binding, httpCfgUrl);
				_host.AddServiceEndpoint(typeof(IRemoteServices), secureBinding, httpsCfgUrl);

				// Publishes service metadata over both schemes so clients can fetch the contract.
				ServiceMetadataBehavior mbehave = new ServiceMetadataBehavior();
				mbehave.HttpGetEnabled = true;
				mbehave.HttpGetUrl = new Uri(httpCfgUrl);
				mbehave.HttpsGetEnabled = true;
				mbehave.HttpsGetUrl = new Uri(httpsCfgUrl);
				_host.Description.Behaviors.Add(mbehave);

				// Configuration may already have added a debug behavior; that one is changed
				// instead of adding a second, because the behavior collection rejects two of the
				// same type.
				ServiceDebugBehavior debug = _host.Description.Behaviors.Find<ServiceDebugBehavior>();
				if (null == debug)
					_host.Description.Behaviors.Add(debug = new ServiceDebugBehavior { IncludeExceptionDetailInFaults = true });
				else
					debug.IncludeExceptionDetailInFaults = true;

				// Open starts listening; a busy port surfaces here as
				// AddressAlreadyInUseException.
				_host.Open();
				// Runs only after a successful Open and only logs the store name.
				var wsatInfo = WSATStoreInfo.Get();
				Log.DebugFormat("store name from WSAT: {0}", wsatInfo.StoreName);
			}
			catch (System.ServiceModel.AddressAlreadyInUseException)
			{
				// Writes to the event log and then rethrows, so the caller still sees the failure.
				PrismSvc.LogToEventLog("IIS or another program is currently using port 80 or 443! Please disable before attempting to start PrismService");
				throw;
			}

		}

		//=================================================================================
		///<summary>Stop the host</summary>
		public void StopHost()
		{
			// Does nothing if StartHost never created a host.
			if (null != _host)
				_host.Close();
		}

		//=================================================================================
		///<summary>Remote request entry point</summary>
		public string RemoteRequest( string pInputXML )
		{
			// Stays empty until a handler or the error path fills it.
			string outputXML = "";
			try
			{
				// Checked before parsing, so a station that is shutting down answers every request
				// with an Error element.
				if (PrismApp.Get().StationController.ShutdownSignalled)
					throw new Exception("PrismService is shutting down");
				// Card fields are masked before logging; see MaskSensitiveXml.
				Log.DebugFormat("RemoteRequest inputXML: {0}", MaskSensitiveXml(pInputXML));
				XmlDocument inputDoc = new XmlDocument();
				// Malformed XML throws here and is reported through the catch below as an Error
				// element.
				inputDoc.LoadXml(pInputXML);

				//Top element represents the type of request, then an attribute called "Operation" is how it should preformed, should usually be "create","update" or "retrieve"
				//Find the process function based on the requested type, and call it, replacing the element with the contents of the prior
				string requestType = inputDoc.DocumentElement.LocalName;
				
				// The lockout check runs before the table lookup, so during lockout an unknown
				// type gets the lockout message rather than the unsupported-type one.
				if (PrismApp.Get().StationController.LockoutSignalled && !OperationsThatWorkWhileLockedOut.Contains(requestType))
					throw new Exception("PrismService is locked out: " + PrismApp.Get().StationController.LockoutReason);

				// A missing key gives null instead of throwing, and the next check turns that into
				// a NotImplementedException.
				RemoteServiceFunction pf = _RequestMap.GetValueOrDefault( requestType );
				if (null == pf)
					throw new NotImplementedException( "Unsupported request type, '" + requestType + "'" );

				// The handler gets the root element directly; most write their results into it and
				// return the document.
				outputXML = pf( inputDoc, inputDoc.DocumentElement );
			}
			catch( Exception pe )
			{
				// The error element carries the short message as an attribute and the full
				// exception text, stack trace included, as its content.
				outputXML = GetError( pe.Message, pe.ToString() ).OuterXml;
			}

			// The output is masked and logged on both the success path and the error path.
			Log.DebugFormat("RemoteRequest outputXML: {0}", MaskSensitiveXml(outputXML));

			return outputXML;
		}

		#region Utility

		/// <summary>
		/// Builds an Error element with a Message attribute and puts the details, when given, in
		/// its text; CheckForAndThrowError reads this same shape back.
		/// </summary>
		private XmlDocument GetError( string pMessage, string pDetails = null )
		{
			XmlDocument res = new XmlDocument();
			res.LoadXml( "<Error/>" );
			XmlElement errorEl = res.SelectSingleNode( "Error" ) as XmlElement;
			errorEl.SetAttribute( "Message", pMessage );
			if( pDetails.HasValue() )
				errorEl.InnerText = pDetails;
			return res;
		}

		///<summary>Hide card data before the XML is written to the log</summary>
		private static string MaskSensitiveXml( string pXml )
		{
			// Null or empty input is returned as is, because Regex.Replace throws on null.
			if( string.IsNullOrEmpty( pXml ) )
				return pXml;
			// Replaces the text of CardNumber and ExpDate elements and keeps their attributes; for
			// example <CardNumber PIN="1234">12345678</CardNumber> becomes <CardNumber
			// PIN="1234">***</CardNumber>. The backreference \1 makes the closing tag match the
			// opening one.
			string masked = Regex.Replace( pXml, @"<(CardNumber|ExpDate)([^>]*)>[^<]*</\1>", "<$1$2>***</$1>" );
			// Then masks CVV and PIN attribute values in either quote style, so the example above
			// ends as <CardNumber PIN="***">***</CardNumber>; the replacement always writes double
			// quotes.
			return Regex.Replace( masked, @"\b(CVV|PIN)\s*=\s*(""[^""]*""|'[^']*')", "$1=\"***\"" );
		}

		#endregion

		#region Processing

		//=================================================================================
		///<summary>Get Order number</summary>
		private static string Process_GetOrderNo( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			// A result of 0 is treated as failure; any other number is written back as the OrderNo
			// attribute.
			int orderNo = PrismApp.Get().StationServices.GetOrderNumber();
			if( 0 == orderNo )
				throw new Exception( "Unknown error retrieving order number(orderNo==0)" );

			pTopElement.SetAttribute( "OrderNo", orderNo.ForXML() );
			return pInputDoc.OuterXml;
		}

		//=================================================================================
		///<summary>Add a line to the event log</summary>
		private static string Process_LogEvent( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			// Event and Details must both be direct children of the root; their text becomes the
			// logged event name and body.
			XmlElement eventEl = pTopElement.SelectSingleNode( "Event" ) as XmlElement;
			if( null == eventEl )
				throw new ArgumentException( "Event element is missing" );

			XmlElement detailsEl = pTopElement.SelectSingleNode( "Details" ) as XmlElement;
			if( null == detailsEl )
				throw new ArgumentException( "Details element is missing" );

			EventLogger.XMLLogEvent( eventEl.InnerText, detailsEl.InnerText );

			// Logged=true tells the caller the line was written, since the rest of the response is
			// just its own request.
			pTopElement.SetAttribute( "Logged", true.ForXML() );
			return pInputDoc.OuterXml;
		}

		//=================================================================================
		///<summary>Do a Gift-related operation (Check balance)</summary>
		private static string Process_Gift( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			// Each call creates its own CCGUILess and reads its result fields once the card call
			// has returned.
			CCGUILess ccGuiLess = new CCGUILess();

			// A missing or non-numeric timeout becomes 0.
			int timeout = pTopElement.GetAttribute( "timeout" ).GetInt( 0 );
			XmlElement cardNode = pTopElement.SelectSingleNode( "CardNumber" ) as XmlElement;
			if( null == cardNode )
				throw new ArgumentException( "CardNumber is required" );
			string cardNumber = cardNode.InnerText;
			// The PIN is an attribute on the CardNumber element, and MaskSensitiveXml masks it in
			// logs.
			string pin = cardNode.GetAttribute( "PIN" );
			decimal amount = 0;

			// Operation is compared in upper case, so balance and Balance both match; any other
			// value, or none, leaves the document untouched and it is echoed back.
			switch( pTopElement.GetAttribute( "Operation" ).ToUpper() )
			{
				case "BALANCE":
					// The balance check gets two less than the client's timeout, while redeem
					// below passes the timeout unchanged; the balance is added as an Amount child
					// with two decimals.
					amount = ccGuiLess.CheckGiftBalance( cardNumber, pin, timeout - 2 );
					pTopElement.AddStringAsChildElement( "Amount", amount.ForXML( 2 ) );
					break;
				case "REDEEM":
					XmlNode amountNode = pTopElement.SelectSingleNode( "Amount" );
					if( null == amountNode )
						throw new ArgumentException( "Amount is required" );
					// The request's own Amount child stays in place and is echoed back with the
					// result.
					amount = amountNode.InnerText.GetDecimal();

					// Without an OrderNo attribute a new order number is taken from station
					// services and returned, so the client learns which number was used.
					int orderNo = pTopElement.GetAttribute( "OrderNo" ).GetInt( 0 );
					if( 0 == orderNo )
						orderNo = PrismApp.Get().StationServices.GetOrderNumber();

					if( ccGuiLess.RedeemGiftCard( orderNo.ToString(), cardNumber, pin, amount, timeout ) )
					{
						pTopElement.SetAttribute( "Approved", true.ForXML() );
						pTopElement.AddStringAsChildElement( "OrderNo", orderNo.ToString() );
						pTopElement.AddStringAsChildElement( "ApprovalCode", ccGuiLess.cApprovalCode );
						pTopElement.AddStringAsChildElement( "ReferenceNumber", ccGuiLess.cReferenceNumber );
						pTopElement.AddStringAsChildElement( "TroutD", ccGuiLess.cTroutD );
					}
					else
					{
						StringBuilder txt = new StringBuilder();
						txt.AppendLine( "***GIFT DECLINED***" );
						txt.AppendLine( string.Format( "Order: {0}", orderNo ) );
						// Masks all but the last four characters: each character that has at least
						// four more after it becomes *, so 12345678 is logged as ****5678.
						txt.AppendLine( string.Format( "Card: {0}", Regex.Replace( cardNumber, @".(?=.{4})", "*" ) ) );
						txt.AppendLine( string.Format( "Amount: {0:c}", amount ) );
						txt.AppendLine( string.Format( "Error: {0}", ccGuiLess.cError ) );
						EventLogger.XMLLogEvent( "Gift Declined", txt.ToString() );

						// On decline the response carries Approved=false, the order number and the
						// processor's error text.
						pTopElement.SetAttribute( "Approved", false.ForXML() );
						pTopElement.AddStringAsChildElement( "OrderNo", orderNo.ToString() );
						pTopElement.AddStringAsChildElement( "Error", ccGuiLess.cError );
					}
					break;
			}

			return pInputDoc.OuterXml;
		}

		//=================================================================================
		///<summary>'Perform' a credit card transaction</summary>
		private static string Process_Credit( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			CCGUILess ccGuiLess = new CCGUILess();

			// As with gift redeem, a zero or missing OrderNo draws a new number, which is written
			// back in both branches.
			int orderNo = pTopElement.GetAttribute( "OrderNo" ).GetInt( 0 );
			if( 0 == orderNo )
				orderNo = PrismApp.Get().StationServices.GetOrderNumber();

			XmlNode amountNode = pTopElement.SelectSingleNode( "Amount" );
			if( null == amountNode )
				throw new ArgumentException( "Amount is required" );
			decimal amount = amountNode.InnerText.GetDecimal();

			// The customer and contract IDs are sent only when the request names a contract;
			// otherwise they stay empty and the card number and expiry are used.
			string paywareCustomerID = "";		// legacy
			string paywareContractID = "";
			string cardNumber = "";
			string expirationDate = "";
			
			// A ContractID attribute selects the stored-contract path; CardNumber and ExpDate are
			// then neither required nor read.
			if (pTopElement.GetAttribute("ContractID").HasValue())
			{
				paywareCustomerID= pTopElement.GetAttribute("CustomerID");
				paywareContractID = pTopElement.GetAttribute("ContractID");
			}
			else
			{
				XmlElement cardNumberNode = pTopElement.SelectSingleNode("CardNumber") as XmlElement;
				if (null == cardNumberNode)
					throw new ArgumentException("CardNumber is required");
				// With Encrypted=true the text goes through Utils.Decode and then
				// Utils.SimplePrismCrypt to get the value; ExpDate is handled the same way.
				if (cardNumberNode.GetAttribute("Encrypted").GetBoolean())
					cardNumber = Utils.SimplePrismCrypt(Utils.Decode(cardNumberNode.InnerText));
				else
					cardNumber = cardNumberNode.InnerText;
				XmlElement expDateNode = pTopElement.SelectSingleNode("ExpDate") as XmlElement;
				if (null == expDateNode)
					throw new ArgumentException("ExpDate is required");
				if (expDateNode.GetAttribute("Encrypted").GetBoolean())
					expirationDate = Utils.SimplePrismCrypt(Utils.Decode(expDateNode.InnerText));
				else
					expirationDate = expDateNode.InnerText;
			}
	
			// Missing Tip and PreAuth take whatever GetDecimal and GetBoolean return for empty;
			// the timeout is reduced by two before the authorize call, as for a gift balance.
			int timeout = pTopElement.GetAttribute( "timeout" ).GetInt( 0 );
			string cvv = pTopElement.GetAttribute( "CVV" );
			string avsZip = pTopElement.GetAttribute( "AVSZip" );
			bool preAuth = pTopElement.GetAttribute( "PreAuth" ).GetBoolean();
			decimal tip = pTopElement.GetAttribute( "Tip" ).GetDecimal();

			if( ccGuiLess.AuthorizeCard(orderNo.ToString(), amount, cardNumber, expirationDate, timeout - 2, cvv, avsZip, preAuth, tip, paywareCustomerID, paywareContractID) )
			{
				pTopElement.SetAttribute( "Approved", true.ForXML() );
				pTopElement.AddStringAsChildElement( "OrderNo", orderNo.ForXML() );
				pTopElement.AddStringAsChildElement( "ApprovalCode", ccGuiLess.cApprovalCode );
				pTopElement.AddStringAsChildElement( "ReferenceNumber", ccGuiLess.cReferenceNumber );
				pTopElement.AddStringAsChildElement( "TroutD", ccGuiLess.cTroutD );
			}
			else
			{
				StringBuilder txt = new StringBuilder();
				txt.AppendLine( "***CREDIT CARD DECLINED***" );
				txt.AppendLine( string.Format( "Order: {0}", orderNo ) );
				txt.AppendLine( string.Format( "Amount: {0:c}", amount ) );
				txt.AppendLine( string.Format( "Error: {0}", ccGuiLess.cError ) );
				EventLogger.XMLLogEvent( "Credit Card Declined", txt.ToString() );

				pTopElement.SetAttribute( "Approved", false.ForXML() );
				// Here OrderNo goes on the root as an attribute, whereas the approved branch adds
				// an OrderNo child element.
				pTopElement.SetAttribute( "OrderNo", orderNo.ToString() );
				pTopElement.AddStringAsChildElement( "Error", ccGuiLess.cError );
			}

			return pInputDoc.OuterXml;
		}


		//=================================================================================
		///<summary>'Perform' a Payware credit contract cancellation.  This is actually performed on the PrismDummyPayment process, launched by a PrismService client (e.g. Driver App)</summary>
		private static string Process_PaywareDeleteContract( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			// Builds a CCServer_Payware with a delegate that returns true and sends its
			// CancelContract result string back as the whole response, without echoing the
			// request.
			var fakeServer = new CCServer_Payware( () => true );
			return fakeServer.CancelContract( pTopElement.GetAttribute( "CustomerID" ), pTopElement.GetAttribute( "ContractID" ) );
		}

		//=================================================================================
		///<summary>Add a tip to a credit card transaction</summary>
		private static string Process_CreditAddTip( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			CCGUILess ccGuiLess = new CCGUILess();

			// TroutD names the earlier transaction; it and TipAmount are read without checks, so
			// missing values reach AddTip as an empty string and whatever GetDecimal yields for
			// empty.
			string troutD = pTopElement.GetAttribute( "TroutD" );
			decimal tipAmount = pTopElement.GetAttribute( "TipAmount" ).GetDecimal();
			int timeout = pTopElement.GetAttribute( "timeout" ).GetInt( 0 );

			// Unlike authorize, the full timeout is passed.
			if( ccGuiLess.AddTip( troutD, tipAmount, timeout ) )
			{
				pTopElement.SetAttribute( "Approved", true.ForXML() );
				pTopElement.AddStringAsChildElement( "ApprovalCode", ccGuiLess.cApprovalCode );
				pTopElement.AddStringAsChildElement( "ReferenceNumber", ccGuiLess.cReferenceNumber );
				pTopElement.AddStringAsChildElement( "TroutD", ccGuiLess.cTroutD );
			}
			else
			{
				StringBuilder txt = new StringBuilder();
				txt.AppendLine( "***CREDIT CARD ADD TIP DECLINED***" );
				txt.AppendLine( string.Format( "TroutD: {0}", troutD ) );
				txt.AppendLine( string.Format( "Error: {0}", ccGuiLess.cError ) );
				EventLogger.XMLLogEvent( "Credit Card Add Tip Declined", txt.ToString() );

				pTopElement.SetAttribute( "Approved", false.ForXML() );
				pTopElement.AddStringAsChildElement( "Error", ccGuiLess.cError );
			}

			return pInputDoc.OuterXml;
		}

		//=================================================================================
		///<summary>Void a credit card transaction</summary>
		private static string Process_CreditVoid( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			CCGUILess ccGuiLess = new CCGUILess();

			// Voids the transaction named by TroutD; the response has the same layout as
			// CreditAddTip: ApprovalCode, ReferenceNumber and TroutD on success, Error on decline.
			string troutD = pTopElement.GetAttribute( "TroutD" );
			int timeout = pTopElement.GetAttribute( "timeout" ).GetInt( 0 );

			if( ccGuiLess.VoidCard( troutD, timeout ) )
			{
				pTopElement.SetAttribute( "Approved", true.ForXML() );
				pTopElement.AddStringAsChildElement( "ApprovalCode", ccGuiLess.cApprovalCode );
				pTopElement.AddStringAsChildElement( "ReferenceNumber", ccGuiLess.cReferenceNumber );
				pTopElement.AddStringAsChildElement( "TroutD", ccGuiLess.cTroutD );
			}
			else
			{
				StringBuilder txt = new StringBuilder();
				txt.AppendLine( "***CREDIT CARD VOID DECLINED***" );
				txt.AppendLine( string.Format( "TroutD: {0}", troutD ) );
				txt.AppendLine( string.Format( "Error: {0}", ccGuiLess.cError ) );
				EventLogger.XMLLogEvent( "Credit Card Void Declined", txt.ToString() );

				pTopElement.SetAttribute( "Approved", false.ForXML() );
				pTopElement.AddStringAsChildElement( "Error", ccGuiLess.cError );
			}

			return pInputDoc.OuterXml;
		}



		/// <summary>
		/// Builds a new &lt;Order Operation="result"&gt; carrying the error text and copies OrderNo
		/// from the request's root Order element when there is one, so the client gets an
		/// order-shaped reply instead of an Error element.
		/// </summary>
		private static string GetOrderErrorResult( XmlDocument pInputDoc, string pError )
		{
			XmlDocument resultDoc = new XmlDocument();
			resultDoc.LoadXml( "<Order/>" );
			XmlElement resultEl = resultDoc.SelectSingleNode( "/Order" ) as XmlElement;
			resultEl.SetAttribute( "Operation", "result" );
			if( null != pInputDoc )
			{
				XmlElement inputEl = pInputDoc.SelectSingleNode( "/Order" ) as XmlElement;
				if( null != inputEl )
					resultEl.SetAttribute( "OrderNo", inputEl.GetAttribute( "OrderNo" ) );
			}
			resultEl.SetAttribute( "Error", pError );
			return resultDoc.OuterXml;
		}

		/// <summary>
		/// Appends a Capabilities child that advertises the service version, fixed feature flags,
		/// the configured gift PIN length and the Windows version; only the preview response
		/// includes it.
		/// </summary>
		private static void AddCapabilities( XmlElement pParentElement )
		{
			XmlElement capsEl = pParentElement.CreateAndAddElement( "Capabilities" );
			capsEl.SetAttribute( "PrismServiceVersion", Assembly.GetEntryAssembly().GetName().Version.ToString() );
			capsEl.SetAttribute( "CCTips", true.ForXML() );
			capsEl.SetAttribute( "CCAddTips", true.ForXML() );
			capsEl.SetAttribute( "EncryptCC", true.ForXML() );
			capsEl.SetAttribute( "GiftPINLength", Settings.GetInt( Settings.categoryAccounts.GIFT_PIN_NUMBER, true ).ForXML() );
			capsEl.SetAttribute( "WinVersion", Misc.GetWindowsVersion() );
		}

		//=================================================================================
		///<summary>Handle ordering operations</summary>
		private static string Process_Order( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			string resultXML;

			try
			{
				// Operation is compared in lower case, so Create and CREATE both match; each case
				// either sets resultXML or throws.
				switch( pTopElement.GetAttribute( "Operation" ).ToLower() )
				{
					case "preview":
						// Preview builds the order from the request but never saves or prints it.
						using( Order order = new Order() )
						{
							if( order.CreateFromXML( pInputDoc ) )
							{
								// Set from the request before GetXML builds the preview.
								order.lPassRemoteIDs = pTopElement.GetAttribute( "PassRemoteIDs" ).GetBoolean();

								var orderPreviewResultDoc = new XmlDocument();
								// The first argument true is passed only by preview; the coupon
								// and upsell flags and the language come from request attributes.
								orderPreviewResultDoc.LoadXml( order.GetXML( true,
									pTopElement.GetAttribute( "GetCoupons" ).GetBoolean(), pTopElement.GetAttribute( "GetUpsell" ).GetBoolean(), pTopElement.GetAttribute( "Lang" ) ) );

								AddCapabilities( orderPreviewResultDoc.SelectSingleNode( "/Order" ) as XmlElement );
								
								resultXML = orderPreviewResultDoc.OuterXml;
							}
							else
								throw new Exception( "No checks found" );
						}
							break;
					case "create":
						using( var order = new Order() )
						{
							if( order.CreateFromXML( pInputDoc ) )
							{
								ThreadStart actionAfterPrinting = null;
								int? orderStatus;

								// The order is saved before anything is printed or returned, so a
								// printing failure after this point leaves a saved order behind an
								// error reply.
								order.Save();
								
								// Only the first check drives slips, printing and notification;
								// First throws if there are none.
								Check check = order.Checks.First();
								// Credit slips print here only when the order type's lCCRtePrt
								// setting is false.
								if( check.lHasIntegratedCreditCardTender )
								{
									//if credit card receipts are being printed by the webserver, don't print at the store 
									if( !check.GetOrderTypeSetting<bool>( "lCCRtePrt", false ) )
									{
										// CA tenders print as AUTH slips and CE tenders as
										// PREAUTH; the expiry date is left blank on the slip.
										foreach( Tender tender in check.Tenders.Where( t => t.cTransType == "CA" || t.cTransType == "CE" ) )
										{
											CCTransactionInfo trans = new CCTransactionInfo();
											trans.cCardNumber = tender.cCardNumber;
											trans.cExpirationDate = "";
											trans.cTransactionType = tender.cTransType == "CA" ? "AUTH" : "PREAUTH";
											trans.cFullOrderNumber = check.Order.iOrderNo.ToString();
											trans.nAmount = tender.nAmount;
											trans.cApprovalCode = tender.cApprovalCode;
											trans.cReferenceNumber = tender.cReferenceNumber;
											trans.cTroutD = tender.cTroutD;
											trans.nTipAmount = tender.nTipAdded;
											trans.cType = tender.cType;

											PrintCreditSlip pcs = new PrintCreditSlip();
											pcs.Print( check, trans );
										}
									}
								}

								//Print the order if the check isn't cancelled
								if( !check.lCancelled )
								{
									// Marks the print as non-interactive before printing.
									order.bNonGUIPrint = true;
									order.Print( true, false, false, false );
								}

								//Check if we need to notify of order success
								orderStatus = null;
								// A notification status is chosen only when the order type has
								// both lWeb and lNotify: 2 when the check is already processed, 1
								// otherwise.
								if( check.GetOrderTypeSetting<bool>( "lWeb", false ) && check.GetOrderTypeSetting<bool>( "lNotify", false ) )
								{
									if( check.lProcessed )
										orderStatus = 2;
									else
										orderStatus = 1;
								}
								
								//Generate the result XML
								resultXML = order.GetXML( false, false, false, pTopElement.GetAttribute( "Lang" ) );

								//Check if we need to notify by SMS
								if( orderStatus.HasValue )
								{
									if( actionAfterPrinting == null )
										actionAfterPrinting = () =>
										{
											Thread.Sleep( 30000 );		// this gives the printer time to print the receipt
											PrismApp.Get().StationServices.SMSNotification( order.iOrderNo, orderStatus.Value );
										};

									// The notification runs on its own thread after a 30 second
									// sleep, so the reply returns without waiting; the lambda
									// captures order and orderStatus.
									new Thread( actionAfterPrinting ).Start();
								}
							}
							else
								throw new Exception( "No checks found" );
						}
						break;

					case "update":
						// Update and retrieve both need a nonzero OrderNo.
						int orderNo = pTopElement.GetAttribute("OrderNo").GetInt(0);
						if (0 == orderNo)
							throw new Exception("OrderNo is required");
						bool atDoor = pTopElement.GetAttribute("AtDoor").GetBoolean();
						// Loads the existing order, applies the request's changes and saves; a
						// false from UpdateFromXML becomes an error reply.
						using (Order order = new Order(orderNo, false))
						{
							if (order.UpdateFromXML(pInputDoc))
							{
								order.Save(false);
								// Reprints when the first check is not cancelled, or when it is
								// cancelled and the CANCEL_ORDER_REPRINT setting is above zero.
								if (!order.Checks.First().lCancelled || Settings.GetInt(Settings.categoryPrintingOptions.CANCEL_ORDER_REPRINT, true) > 0)
								{
									order.bNonGUIPrint = true;
									order.Print(true, false, false, false);
								}
								resultXML = order.GetXML(false, false, false, null);
							}
							else
								throw new Exception("Error updating order");
						}
						break;
					case "retrieve":
						orderNo = pTopElement.GetAttribute("OrderNo").GetInt(0);
						if (0 == orderNo)
							throw new Exception("OrderNo is required");

						using (Order order = new Order(orderNo, true))
						{
							// Retrieve answers a cancelled or bad check with an error reply
							// instead of returning it.
							Check check = order.Checks.First();
							if (check.lCancelled)
								throw new Exception("Cancelled Order");
							if (check.lBad)
								throw new Exception("Bad Order");
							resultXML = order.GetXML(false, false, false, null);
						}
						break;

					default:
						// An unknown or missing Operation is reported with its lower-cased value.
						throw new Exception(string.Format("'{0}' operation not supported", pTopElement.GetAttribute("Operation").ToLower()));
				}
			}
			catch (Exception pe)
			{
				// Order failures are logged at info level and returned as an Order result, so they
				// never reach RemoteRequest's error handling.
				Log.Info(pe);
				resultXML = GetOrderErrorResult(pInputDoc, pe.ToString());
			}

			return resultXML;

		}

		///<summary>Retrieve driverrun</summary>
		private static string Process_GetDriverRun(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			// DriverNo is required and must pass Between(1, 898).
			int driverNo = pTopElement.GetAttribute("DriverNo").GetInt(0);
			if (0 == driverNo)
				throw new ArgumentException("DriverNo attribute is required");
			if (!driverNo.Between(1, 898))
				throw new ArgumentException("DriverNo attribute is invalid");

			XmlDocument drDoc = new XmlDocument();
			drDoc.LoadXml("<DriverRun><Orders/></DriverRun>");
			XmlElement drEl = drDoc.SelectSingleNode("/DriverRun") as XmlElement;

			DBContext dbc = PrismApp.Get().db;
			// Takes the run for this driver on the current system date with the latest routing
			// time.
			var driversRun = dbc.Select<Prism.Data.Entities.DRIVERRUN>("SELECT TOP 1 * FROM DRIVERRUN WHERE dDate=@dSystem AND iDriverNo=@driverNo ORDER BY tRouted DESC", new { dSystem = Settings.dSystem, driverNo = driverNo })
				.FirstOrDefault();
			if (null == driversRun)
				throw new ArgumentException("Driver's run not found");

			drEl.SetAttribute("iID", driversRun.iID.ForXML());
			// .Value on dDate and tRouted throws if either is null, and RemoteRequest then reports
			// an Error.
			drEl.SetAttribute("dDate", driversRun.dDate.Value.ForXML());
			drEl.SetAttribute("tRouted", driversRun.tRouted.Value.ForXML());
			// A check-in time marks the run as done, giving Active=false plus tCheckin; without
			// one, Active=true.
			if (driversRun.tCheckIn.HasValue)
			{
				drEl.SetAttribute("Active", false.ForXML());
				drEl.SetAttribute("tCheckin", driversRun.tCheckIn.Value.ForXML());
			}
			else
				drEl.SetAttribute("Active", true.ForXML());

			XmlElement ordersEl = drEl.SelectSingleNode("Orders") as XmlElement;
			// Distinct stops an order that appears on several run lines from being exported twice;
			// each order is loaded, rendered as Order XML and imported into the run document.
			foreach (int orderNo in driversRun.Orders.Select(o => o.ORDER_NO).Distinct())
			{
				using (Order order = new Order(orderNo, true))
				{
					// cSource is set on the loaded order before GetXML renders it.
					order.cSource = "XML Import";

					XmlDocument orderDoc = new XmlDocument();
					orderDoc.LoadXml(order.GetXML(false, false, false, null));
					XmlNode orderNode = orderDoc.SelectSingleNode("/Order");
					// ImportNode is needed because a node from orderDoc cannot be appended to
					// drDoc directly.
					orderNode = drDoc.ImportNode(orderNode, true);
					ordersEl.AppendChild(orderNode);
				}
			}

			return drDoc.OuterXml;
		}

		#endregion

		#region Wayfind-related
		///<summary>AreaTypeGet</summary>
		private static string Process_AreaTypeGet(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			// The area handlers ignore the request and return the AreaCheck results unchanged.
			return Prism.Biz.Ordering.AreaCheck.GetAreaTypes();
		}
		///<summary>PhoneListGet</summary>
		private static string Process_PhoneListGet(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			return Prism.Biz.Ordering.AreaCheck.GetPhoneList();
		}
		///<summary>StreetGet</summary>
		private static string Process_StreetGet(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			return Prism.Biz.Ordering.AreaCheck.GetStreetList();
		}
		///<summary>SectorGet</summary>
		private static string Process_SectorGet(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			return Prism.Biz.Ordering.AreaCheck.GetSectors();
		}
		///<summary>CityGet</summary>
		private static string Process_CityGet(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			return Prism.Biz.Ordering.AreaCheck.GetCityList();
		}
		///<summary>ZipCheck</summary>
		private static string Process_ZipCheck(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			return Prism.Biz.Ordering.AreaCheck.GetZipList();
		}

		#endregion


		#region weborder_extract processing

		// One upload at a time, since every upload works in the same export folder.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private static string Process_UploadWebMenu(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			// WeborderRoot is used as a URL prefix with api/upload/file appended directly, so it
			// has to end with a slash.
			var wsatStoreInfo = WSATStoreInfo.Get();
			string uploadTo = wsatStoreInfo.WeborderRoot;
			if( uploadTo.IsNullOrEmpty() )
				throw new Exception( "Web server not found" );
		    
            //Prepare the export folder
			string workPath = Path.Combine(Path.GetTempPath(), "PrismWebExport").AddDirSep();
			if (Directory.Exists(workPath))
				Directory.Delete(workPath, true);
			Directory.CreateDirectory(workPath);

            //Export..
			WebExport webExport = new WebExport();
			webExport.Export(workPath);

            //Export the menu to a Prism database
            DBImportExport dbie = new DBImportExport();
			// Copies the web export table set from the live database into a SQLite file, prism.db,
			// inside the same folder, so it is zipped with the rest.
			DBImportExport.ImportExportResult results = dbie.Execute(PrismApp.Get().dbSettings, DBSettings.SQLite(Path.Combine(workPath, "prism.db")), TableExportSet.GetWebExport(), null);
            if (!results.Success)
                throw new Exception("Error exporting Prism database! \n" + results.CoreException.ToString());

			//Now create zip file of the whole directory we created
			FastZip fzip = new FastZip();
			// GetTempFileName creates an empty file; the zip is written beside it with .zip
			// appended, and the finally block removes both.
			String tempPath = Path.GetTempFileName();
			String zipPath = tempPath + ".zip";
			// false means subfolders of the export folder are not added.
			fzip.CreateZip(zipPath, workPath, false, null);
			Directory.Delete(workPath, true);

			string weborderExtractsGuid;
			try
			{
				using (var upload = new ExtendedWebClient())
				{
					var uploadToUrl = string.Format( "{0}api/upload/file", uploadTo );
					// The reply body is a JSON string holding the GUID of the stored upload.
					var response = upload.UploadFile( uploadToUrl, zipPath );

					//Deserialize the response to retrieve the guid
					weborderExtractsGuid = JsonConvert.DeserializeObject<string>(Encoding.UTF8.GetString(response));

					Log.InfoFormat("Uploaded web menu, GUID: {0}", weborderExtractsGuid);
				}
			}
			finally
			{
				//Cleanup the export file in prism directory, whether or not the upload succeeded
				File.Delete(zipPath);
				File.Delete(tempPath);
			}


			// The GUID is passed on in an ExtractWebMenuUpload element, and the weborder store
			// services reply becomes this request's response.
			var doc = new XmlDocument();
			var extractWebMenuUpload = doc.CreateAndAddElement( "ExtractWebMenuUpload" );
			extractWebMenuUpload.SetAttribute("GUID", weborderExtractsGuid);
			return wsatStoreInfo.ProcessViaWeborderStoreServices(doc.OuterXml);
		}

        //=================================================================================
        ///<summary>Process via WSAT WeborderStoreServices</summary>
        private static string Process_WeborderStoreService(XmlDocument pInputDoc, XmlElement pTopElement)
        {
			var wsatStoreInfo = WSATStoreInfo.Get();
			// Only the inner XML of the root is forwarded, so the client wraps the real request in
			// a WeborderStoreService element.
			return wsatStoreInfo.ProcessViaWeborderStoreServices(pTopElement.InnerXml);
        }

		private static string Process_UpdateIP(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			var wsatStoreInfo = WSATStoreInfo.Get();
			// Sends the key's serial number; a true result gives <Success/>, anything else <NA/>.
			if (wsatStoreInfo.GetStoreInfoClient().UpdateIP(Keylok.Get().iSerialNo))
				return "<Success/>";
			return "<NA/>";
		}

	    private static string Process_StartStorenetUpload( XmlDocument pInputDoc, XmlElement pTopElement )
	    {
		    // Whatever string StartUpload returns is sent back as the response.
		    return StorenetDataUploader.StartUpload();
	    }

		private static string Process_StartStorenetBackupServerUpload( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			return StorenetBackupServerUploader.StartUpload();
		}

		private static string Process_UpdateAccessPeriod( XmlDocument pInputDoc, XmlElement pTopElement )
		{
			// Answers <Success/> once UpdateAccessPeriod returns; a thrown exception becomes an
			// Error element.
			var su = new StorenetUpdater();
			su.UpdateAccessPeriod();
			return "<Success/>";
		
		}

		private static string Process_StorenetKeyIndicators(XmlDocument pInputDoc, XmlElement pTopElement)
		{
			DBContext dbc = PrismApp.Get().db;
			// Single needs exactly one DAILY row for the current system date; none or several
			// throws.
			var daily = dbc.Select<Prism.Data.Entities.DAILY>("WHERE START_DATE=@dSystem", new { dSystem = Settings.dSystem }).Single();
			var dCalcs = new Prism.Biz.Reporting.Calculations.DailyCalculations(daily, true);
			// The daily fields below are read from this entity after the calculation has run.
			dCalcs.CalculateDailyPaperwork(true, true, true, foldIntoDaily:false);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<DailyPaperwork/>");
			XmlElement byDaypartEl = doc.SelectSingleNode("/DailyPaperwork") as XmlElement;
			byDaypartEl.SetAttribute("Date", daily.START_DATE.Value.ForXML());
			byDaypartEl.SetAttribute("StoreTime", Settings.tSystem.ForXML());
			XmlElement dailyEl = byDaypartEl.CreateAndAddElement("daily");
			// Each data field becomes a lower-cased attribute on the daily element; a type outside
			// the five handled ones is written as an empty value.
			foreach (Prism.Data.EntityFieldInfo field in daily.GetDataFields(true))
			{
				string val = "";
				switch (field.FieldType)
				{
					case Prism.Data.EntityFieldType.Bit:
						val = ((bool)field.GetValue(daily)).ForXML();
						break;
					case Prism.Data.EntityFieldType.DateTime:
						// .Value throws on a null date.
						val = ((DateTime?)field.GetValue(daily)).Value.ForXML();
						break;
					case Prism.Data.EntityFieldType.Decimal:
						// Decimals are written with two places.
						val = ((decimal)field.GetValue(daily)).ForXML(2);
						break;
					case Prism.Data.EntityFieldType.Int:
						val = ((int)field.GetValue(daily)).ForXML();
						break;
					case Prism.Data.EntityFieldType.String:
						val = (string)field.GetValue(daily);
						break;
				}
				dailyEl.SetAttribute(field.FieldName.ToLower(), val);
			}

			int cnt = 0;
			XmlElement prodCodesEl = byDaypartEl.CreateAndAddElement("ProdCodes");
			// Takes up to six primary product codes in iSequence order; the loop below pads with
			// empty entries so there are always six, so four codes give two empty ProdCode
			// elements.
			foreach (var pc in dbc.Select<Prism.Data.Entities.PRODCODE>("lPrimary=1 ORDER BY iSequence").Take(6))
			{
				prodCodesEl.AddStringAsChildElement("ProdCode", pc.cCodeName);
				cnt++;
			}
			for (; cnt < 6; cnt++)
				prodCodesEl.AddStringAsChildElement("ProdCode", "");

			XmlElement orderTypesEl = byDaypartEl.CreateAndAddElement("OrderTypes");
			// Lists every order type in iID order, with its code as an attribute and its name as
			// text.
			foreach (Prism.Data.Entities.ORDERTYPES ot in Settings.OrderTypes.AllTypes.OrderBy(o => o.iID))
			{
				XmlElement otEl = orderTypesEl.CreateAndAddElement("OrderType");
				otEl.SetAttribute("Code", ot.cOrderCode);
				otEl.InnerText = ot.cOrderType;
			}
			return doc.OuterXml;
		}

		///<summary>Check the returned xml from a remote service call for an error, and throw it if needed</summary>
		private static void CheckForAndThrowError( string pResponse )
		{
			// Recognises the shape GetError produces and rethrows its message and details joined
			// by a newline; any other response returns without effect.
			if( pResponse.StartsWith( "<Error" ) )
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml( pResponse );
				XmlElement errorEl = doc.SelectSingleNode( "/Error" ) as XmlElement;
				throw new Exception( errorEl.GetAttribute( "Message" ) + "\n" + errorEl.InnerText );
			}
		}

		#endregion

	}
}
