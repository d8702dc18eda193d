// Stand-in for the receipt printer: the credit slip goes to the log.
using System.Text;
using Prism.Biz.CreditCardProcessing;
using Prism.Biz.Ordering;
using Prism.Util;
using Prism.Util.Logging;

namespace Prism.Biz.Printing.Receipts
{
    /// <summary>Printer stand-in for the credit card slip of a check: the slip goes to the log.</summary>
    public class PrintCreditSlip
    {
        public void Print(Check pCheck, CCTransactionInfo pTransaction)
        {
            var text = new StringBuilder();
            text.AppendFormat("=== CREDIT SLIP order {0} check {1} ===", pTransaction.cFullOrderNumber, pCheck.iCheckNo).AppendLine();
            string card = pTransaction.cCardNumber ?? "";
            text.AppendFormat("{0} {1} ****{2}", pTransaction.cTransactionType, pTransaction.cType, card.Length > 4 ? card.Substring(card.Length - 4) : card).AppendLine();
            text.AppendFormat("Amount {0} Tip {1}", pTransaction.nAmount.ForXML(2), pTransaction.nTipAmount.ForXML(2)).AppendLine();
            text.AppendFormat("Approval {0} Ref {1} TroutD {2}", pTransaction.cApprovalCode, pTransaction.cReferenceNumber, pTransaction.cTroutD).AppendLine();
            Log.Info("Printout:\n" + text);
        }
    }
}
