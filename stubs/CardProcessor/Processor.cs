// Stand-in for the card processors (PrismCards, PAYware, Valutec, Heartland), billing services
// this machine cannot reach. Every transaction is declined with an error text. Only a test's own
// call may set Approve; then transactions are approved with codes from a counter, and a tip or
// void must name a transaction this stand-in approved.
using System.Collections.Generic;
using System.Globalization;

namespace CardProcessorStub
{
    public class ProcessorReply
    {
        public bool Approved;
        public string ApprovalCode = "";
        public string ReferenceNumber = "";
        public string TransactionID = "";
        public string Error = "";
    }

    public static class Processor
    {
        private static readonly Dictionary<string, decimal> _Approved = new Dictionary<string, decimal>();
        private static int _Counter = 100000;

        /// <summary>False unless a test switches the stand-in to approve.</summary>
        public static bool Approve { get; set; }

        /// <summary>
        /// Runs one transaction: pOperation such as SALE, AUTH, BALANCE, REDEEM, TIP or VOID,
        /// pReference the card number or, for TIP and VOID, the earlier transaction's ID.
        /// </summary>
        public static ProcessorReply Process(string pProcessor, string pOperation, string pReference, decimal pAmount)
        {
            lock (_Approved)
            {
                if (!Approve)
                    return new ProcessorReply { Error = string.Format("{0} {1} declined: no card processor can be reached from this machine", pProcessor, pOperation) };
                string op = (pOperation ?? "").ToUpperInvariant();
                if ((op == "TIP" || op == "VOID") && !_Approved.ContainsKey(pReference ?? ""))
                    return new ProcessorReply { Error = string.Format("{0} {1} declined: unknown transaction '{2}'", pProcessor, pOperation, pReference) };
                if (op == "VOID")
                    _Approved.Remove(pReference);
                string id = (++_Counter).ToString(CultureInfo.InvariantCulture);
                if (op != "VOID" && op != "BALANCE")
                    _Approved[id] = pAmount;
                return new ProcessorReply { Approved = true, ApprovalCode = "A" + id, ReferenceNumber = "R" + id, TransactionID = id };
            }
        }
    }
}
