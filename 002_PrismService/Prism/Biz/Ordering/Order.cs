// Stand-in for the ordering engine: orders keep what their XML says (see Order).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Prism.Data.Entities;
using Prism.Util;
using Prism.Util.Logging;

namespace Prism.Biz.Ordering
{
    /// <summary>
    /// Stand-in for the ordering engine, whose menu pricing, taxes, coupons and upsell are not part
    /// of these files: an order keeps what its XML says. Its checks, with their Item and Tender
    /// elements, are kept as that XML in the ORDERS row (cXML); the row also holds the order's
    /// number, day, times, driver run, and print and close state. Print is a printer stand-in that
    /// writes the printout to the log.
    /// </summary>
    public class Order : IDisposable
    {
        private readonly XmlDocument _Doc = new XmlDocument();
        private readonly ORDERS _Row;
        private readonly bool _ReadOnly;

        public Order()
        {
            _Row = new ORDERS();
            _Doc.LoadXml("<Order/>");
            Checks = new List<Check>();
        }

        /// <summary>Loads a saved order; a read-only one cannot be saved.</summary>
        public Order(int pOrderNo, bool pReadOnly)
            : this(Load(pOrderNo), pReadOnly)
        {
        }

        /// <summary>The order a row already read holds.</summary>
        internal Order(ORDERS pRow, bool pReadOnly)
        {
            _Row = pRow;
            _ReadOnly = pReadOnly;
            _Doc.LoadXml(_Row.cXML);
            LoadChecks();
        }

        private static ORDERS Load(int pOrderNo)
        {
            ORDERS row = PrismApp.Get().db.Select<ORDERS>("WHERE ORDER_NO=@orderNo", new { orderNo = pOrderNo }).SingleOrDefault();
            if (null == row)
                throw new Exception(string.Format("Order {0} not found", pOrderNo));
            return row;
        }

        private XmlElement Root
        {
            get { return _Doc.DocumentElement; }
        }

        public int iOrderNo
        {
            get { return _Row.ORDER_NO; }
        }

        public List<Check> Checks { get; private set; }

        /// <summary>When false, GetXML leaves out the remote clients' RemoteID attributes.</summary>
        public bool lPassRemoteIDs { get; set; }

        /// <summary>Set when the order is printed without a station's screen.</summary>
        public bool bNonGUIPrint { get; set; }

        public string cSource
        {
            get { return Root.GetAttribute("Source"); }
            set { Root.SetAttribute("Source", value); }
        }

        private void LoadChecks()
        {
            Checks = Root.SelectNodes("Check").OfType<XmlElement>().Select((el, i) => new Check(this, el, i + 1)).ToList();
        }

        /// <summary>Takes the order's checks, items and tenders from /Order; false when it has no check.</summary>
        public bool CreateFromXML(XmlDocument pInputDoc)
        {
            var input = pInputDoc.SelectSingleNode("/Order") as XmlElement;
            if (null == input)
                return false;
            _Doc.LoadXml(input.OuterXml);
            Root.RemoveAttribute("Operation");
            Root.RemoveAttribute("OrderNo");
            LoadChecks();
            return Checks.Count > 0;
        }

        /// <summary>
        /// Applies the attributes of the input's checks (matched by CheckNo, else by position) to
        /// this order's checks; false when no check matched.
        /// </summary>
        public bool UpdateFromXML(XmlDocument pInputDoc)
        {
            bool updated = false;
            int position = 0;
            foreach (XmlElement input in pInputDoc.SelectNodes("/Order/Check"))
            {
                position++;
                int checkNo = input.GetAttribute("CheckNo").GetInt(position);
                Check check = Checks.FirstOrDefault(c => c.iCheckNo == checkNo);
                if (null == check)
                    continue;
                foreach (XmlAttribute attribute in input.Attributes)
                    check.Element.SetAttribute(attribute.Name, attribute.Value);
                updated = true;
            }
            return updated;
        }

        /// <summary>
        /// Persists the order. A new order (pNewOrder) first gets the next order number and the
        /// store's day and time.
        /// </summary>
        public void Save(bool pNewOrder = true)
        {
            if (_ReadOnly)
                throw new Exception(string.Format("Order {0} is read-only", iOrderNo));
            if (pNewOrder)
            {
                int orderNo = PrismApp.Get().StationServices.GetOrderNumber();
                if (0 == orderNo)
                    throw new Exception("Unable to get an order number");
                _Row.iID = 0;
                _Row.ORDER_NO = orderNo;
                _Row.dDate = Settings.dSystem;
                _Row.tOrdered = Settings.tSystem;
            }
            DateTime wanted;
            _Row.tWanted = DateTime.TryParse(Root.GetAttribute("Wanted"), CultureInfo.InvariantCulture, DateTimeStyles.None, out wanted) ? wanted : (DateTime?)null;
            foreach (Check check in Checks)
                check.Element.SetAttribute("CheckNo", check.iCheckNo.ForXML());
            _Row.cXML = Root.OuterXml;
            PrismApp.Get().db.Save(_Row, true);
        }

        /// <summary>
        /// The order as &lt;Order OrderNo=…&gt; with its checks, their totals, items and tenders.
        /// Coupons and upsell belong to the ordering engine, which this stand-in does not have.
        /// </summary>
        public string GetXML(bool pPreview, bool pGetCoupons, bool pGetUpsell, string pLang)
        {
            var doc = (XmlDocument)_Doc.Clone();
            var root = doc.DocumentElement;
            root.SetAttribute("Operation", pPreview ? "preview" : "result");
            root.SetAttribute("OrderNo", iOrderNo.ForXML());
            foreach (var pair in Checks.Zip(root.SelectNodes("Check").OfType<XmlElement>(), (check, el) => new { check, el }))
            {
                pair.el.SetAttribute("CheckNo", pair.check.iCheckNo.ForXML());
                pair.el.SetAttribute("SubTotal", pair.check.nSubTotal.ForXML(2));
                pair.el.SetAttribute("Total", pair.check.nTotal.ForXML(2));
            }
            if (!lPassRemoteIDs)
                foreach (XmlElement el in root.SelectNodes("//*[@RemoteID]"))
                    el.RemoveAttribute("RemoteID");
            return doc.OuterXml;
        }

        /// <summary>
        /// Printer stand-in: writes the order's printout to the log and marks it printed. An order
        /// wanted later is left for TimedOrders to print when its time comes.
        /// </summary>
        public void Print(bool pKitchen, bool pReceipt, bool pReprint, bool pLabels)
        {
            if (_Row.tWanted.HasValue && _Row.tWanted.Value > Settings.tSystem)
            {
                Log.InfoFormat("Order {0} is wanted at {1}; printing waits until then", iOrderNo, _Row.tWanted.Value);
                return;
            }
            var text = new StringBuilder();
            text.AppendFormat("=== ORDER {0} {1} ===", iOrderNo, cSource).AppendLine();
            foreach (Check check in Checks)
            {
                text.AppendFormat("Check {0} {1} {2} {3}{4}", check.iCheckNo, check.cOrderCode, check.Element.GetAttribute("Customer"),
                    check.Element.GetAttribute("Address"), check.lCancelled ? " CANCELLED" : "").AppendLine();
                foreach (XmlElement item in check.Element.SelectNodes("Item"))
                    text.AppendFormat("  {0} x {1} {2}", item.GetAttribute("Qty").DefaultIfBlank("1"), item.GetAttribute("Description"), item.GetAttribute("Price")).AppendLine();
                text.AppendFormat("  Total {0}", check.nTotal.ForXML(2)).AppendLine();
            }
            Log.Info("Printout:\n" + text);
            if (!_ReadOnly)
            {
                _Row.lPrinted = true;
                PrismApp.Get().db.Save(_Row, true);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>One Check element of an order.</summary>
    public class Check
    {
        internal Check(Order pOrder, XmlElement pElement, int pPosition)
        {
            Order = pOrder;
            Element = pElement;
            iCheckNo = pElement.GetAttribute("CheckNo").GetInt(pPosition);
            Tenders = pElement.SelectNodes("Tender").OfType<XmlElement>().Select(t => new Tender(t)).ToList();
        }

        internal XmlElement Element { get; private set; }
        public Order Order { get; private set; }
        public int iCheckNo { get; private set; }
        public List<Tender> Tenders { get; private set; }

        public string cOrderCode
        {
            get { return Element.GetAttribute("OrderCode"); }
        }

        public bool lCancelled
        {
            get { return Element.GetAttribute("Cancelled").GetBoolean(); }
        }

        public bool lBad
        {
            get { return Element.GetAttribute("Bad").GetBoolean(); }
        }

        public bool lProcessed
        {
            get { return Element.GetAttribute("Processed").GetBoolean(); }
        }

        /// <summary>The items' quantities times their prices.</summary>
        public decimal nSubTotal
        {
            get { return Element.SelectNodes("Item").OfType<XmlElement>().Sum(i => i.GetAttribute("Qty").DefaultIfBlank("1").GetDecimal() * i.GetAttribute("Price").GetDecimal()); }
        }

        /// <summary>The tax the check states.</summary>
        public decimal nTax
        {
            get { return Element.GetAttribute("Tax").GetDecimal(); }
        }

        public decimal nTotal
        {
            get { return nSubTotal + nTax; }
        }

        /// <summary>True when a tender was charged to a card by the web server (CA or CE).</summary>
        public bool lHasIntegratedCreditCardTender
        {
            get { return Tenders.Any(t => t.cTransType == "CA" || t.cTransType == "CE"); }
        }

        /// <summary>A column (lWeb, lNotify, lCCRtePrt…) of the check's ORDERTYPES row, or pDefault.</summary>
        public T GetOrderTypeSetting<T>(string pName, T pDefault)
        {
            ORDERTYPES orderType = Settings.OrderTypes.AllTypes.FirstOrDefault(o => o.cOrderCode == cOrderCode);
            if (null == orderType)
                return pDefault;
            var field = orderType.GetDataFields(false).FirstOrDefault(f => f.FieldName == pName);
            return null == field ? pDefault : (T)Convert.ChangeType(field.GetValue(orderType), typeof(T), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One Tender element of a check.</summary>
    public class Tender
    {
        private readonly XmlElement _Element;

        internal Tender(XmlElement pElement)
        {
            _Element = pElement;
        }

        public string cTransType { get { return _Element.GetAttribute("TransType"); } }
        public string cType { get { return _Element.GetAttribute("Type"); } }
        public string cCardNumber { get { return _Element.GetAttribute("CardNumber"); } }
        public decimal nAmount { get { return _Element.GetAttribute("Amount").GetDecimal(); } }
        public decimal nTipAdded { get { return _Element.GetAttribute("TipAdded").GetDecimal(); } }
        public string cApprovalCode { get { return _Element.GetAttribute("ApprovalCode"); } }
        public string cReferenceNumber { get { return _Element.GetAttribute("ReferenceNumber"); } }
        public string cTroutD { get { return _Element.GetAttribute("TroutD"); } }
    }
}
