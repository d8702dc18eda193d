/*
 * Turns each card processor's wire format into one call to Processor.Process, then turns the
 * ProcessorReply back into that format. PrismCards and PAYware take XML text, Valutec takes typed
 * request objects, and Heartland hands a deserialized PosRequest to the Portico gateway and
 * serializes its answer. PAYware text goes through the shared Send, which the modem dialer also
 * uses under its own processor name. CCServer_Payware instances add contract cancellation, gated
 * by an online check given at construction. Apart from that check, these classes keep no state
 * between calls.
 */
using System;
using System.Xml;
using CardProcessorStub;
using Hps.Exchange.PosGateway.Client;
using Prism.Util;

namespace Prism.Biz.CreditCardProcessing
{
    /// <summary>
    /// The house gift cards: &lt;PrismCards Operation=… CardNumber=… Amount=…/&gt;, answered with
    /// the same element carrying Approved and the codes or the Error.
    /// </summary>
    public static class CCServer_PrismCards
    {
        public static string SendXMLToServer(string pRequestXML)
        {
            var doc = new XmlDocument();
            doc.LoadXml(pRequestXML);
            XmlElement request = doc.DocumentElement;
            // GetAttribute returns "" for a missing attribute, so an absent Operation or
            // CardNumber still reaches the processor, as an empty string.
            ProcessorReply reply = Processor.Process("PrismCards", request.GetAttribute("Operation"), request.GetAttribute("CardNumber"), request.GetAttribute("Amount").GetDecimal());
            // The answer is the request element with the results added, so every attribute the
            // caller sent comes back alongside Approved, ApprovalCode, TroutD and Error.
            request.SetAttribute("Approved", reply.Approved.ForXML());
            request.SetAttribute("ApprovalCode", reply.ApprovalCode);
            request.SetAttribute("TroutD", reply.TransactionID);
            request.SetAttribute("Error", reply.Error);
            return doc.OuterXml;
        }
    }

    /// <summary>
    /// PAYware: the request's elements (COMMAND, ACCT_NUM, TRANS_AMOUNT, TROUTD) answered with a
    /// RESPONSE of RESULT, AUTH_CODE, TROUTD and RESPONSE_TEXT.
    /// </summary>
    public class CCServer_Payware
    {
        private readonly Func<bool> _IsOnline;

        /// <summary>pIsOnline tells whether the processor may be asked now.</summary>
        public CCServer_Payware(Func<bool> pIsOnline)
        {
            _IsOnline = pIsOnline;
        }

        /// <summary>Cancels a stored PAYware contract.</summary>
        public string CancelContract(string pCustomerID, string pContractID)
        {
            // Checked before anything is built or sent, so an offline processor shows up as an
            // exception, not as a declined result.
            if (!_IsOnline())
                throw new Exception("PAYware is offline");
            var doc = new XmlDocument();
            XmlElement result = doc.CreateAndAddElement("PaywareDeleteContract");
            result.SetAttribute("CustomerID", pCustomerID);
            result.SetAttribute("ContractID", pContractID);
            // Only the contract ID goes to the processor; pCustomerID is just echoed into the
            // result element.
            ProcessorReply reply = Processor.Process("PAYware", "CANCEL_CONTRACT", pContractID, 0m);
            result.SetAttribute("Approved", reply.Approved.ForXML());
            result.SetAttribute("Error", reply.Error);
            return doc.OuterXml;
        }

        public static string SendXMLToServer(string pRequestXML)
        {
            return Send("PAYware", pRequestXML);
        }

        internal static string Send(string pProcessor, string pRequestXML)
        {
            var request = new XmlDocument();
            // Callers send bare sibling elements with no root, and wrapping them gives LoadXml the
            // single document element it needs.
            request.LoadXml("<TRANSACTION>" + pRequestXML + "</TRANSACTION>");
            Func<string, string> field = name =>
            {
                // ".//" finds the first element of that name at any depth, and a missing element
                // yields "".
                XmlNode node = request.DocumentElement.SelectSingleNode(".//" + name);
                return null == node ? "" : node.InnerText;
            };
            string command = field("COMMAND");
            // VOID and TIP, in any letter case, act on an earlier transaction, so they are keyed
            // by TROUTD; other commands use ACCT_NUM. For example,
            // <COMMAND>void</COMMAND><TROUTD>88</TROUTD> sends "88" as the reference.
            bool byTransaction = command.Equals("VOID", StringComparison.OrdinalIgnoreCase) || command.Equals("TIP", StringComparison.OrdinalIgnoreCase);
            ProcessorReply reply = Processor.Process(pProcessor, command, byTransaction ? field("TROUTD") : field("ACCT_NUM"), field("TRANS_AMOUNT").GetDecimal());
            var doc = new XmlDocument();
            XmlElement response = doc.CreateAndAddElement("RESPONSE");
            response.AddStringAsChildElement("RESULT", reply.Approved ? "APPROVED" : "DECLINED");
            response.AddStringAsChildElement("AUTH_CODE", reply.ApprovalCode);
            response.AddStringAsChildElement("TROUTD", reply.TransactionID);
            // On approval the text is the fixed word APPROVED, whatever reply.Error holds.
            response.AddStringAsChildElement("RESPONSE_TEXT", reply.Approved ? "APPROVED" : reply.Error);
            return doc.OuterXml;
        }
    }

    /// <summary>PAYware reached over the modem line, with the same request and answer.</summary>
    public static class PaywareDialer
    {
        public static string Process(string pRequestXML)
        {
            return CCServer_Payware.Send("PAYware modem", pRequestXML);
        }
    }

    /// <summary>Valutec gift cards, with the request and response the stations serialize.</summary>
    public static class CCServer_Valutec
    {
        public class ValutecRequest
        {
            public string TransactionType;
            public string CardNumber;
            public decimal Amount;
            public string AuthorizationCode;
        }

        public class ValutecResponse
        {
            public string TransactionType;
            public bool Authorized;
            public string AuthorizationCode;
            public string ErrorMsg;
        }

        public static ValutecResponse ProcessRequest(ValutecRequest pRequest)
        {
            // Comparing from the literal means a null TransactionType simply counts as not a void,
            // instead of throwing.
            bool isVoid = "VOID".Equals(pRequest.TransactionType, StringComparison.OrdinalIgnoreCase);
            ProcessorReply reply = Processor.Process("Valutec", pRequest.TransactionType, isVoid ? pRequest.AuthorizationCode : pRequest.CardNumber, pRequest.Amount);
            // An approved reply's TransactionID is returned as AuthorizationCode, which a later
            // VOID passes back as its reference. A declined reply gets an empty code.
            return new ValutecResponse
            {
                TransactionType = pRequest.TransactionType,
                Authorized = reply.Approved,
                AuthorizationCode = reply.Approved ? reply.TransactionID : "",
                ErrorMsg = reply.Error
            };
        }
    }

    /// <summary>Heartland through the Portico gateway: a PosRequest's XML in, the PosResponse's XML out.</summary>
    public static class CCServer_Heartland
    {
        public static string SendXMLToServer(string pRequestXML)
        {
            PosRequest request = pRequestXML.DeserializeFromXML<PosRequest>();
            return Heartland.PorticoGateway.ProcessRequest(request).SerializeToXML();
        }
    }
}
