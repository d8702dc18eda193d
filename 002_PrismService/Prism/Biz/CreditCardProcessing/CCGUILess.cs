using System;
using CardProcessorStub;

namespace Prism.Biz.CreditCardProcessing
{
    /// <summary>What a card transaction was, for its slip.</summary>
    public class CCTransactionInfo
    {
        public string cCardNumber { get; set; }
        public string cExpirationDate { get; set; }
        public string cTransactionType { get; set; }
        public string cFullOrderNumber { get; set; }
        public decimal nAmount { get; set; }
        public decimal nTipAmount { get; set; }
        public string cApprovalCode { get; set; }
        public string cReferenceNumber { get; set; }
        public string cTroutD { get; set; }
        public string cType { get; set; }
    }

    /// <summary>
    /// Card transactions for callers without a screen (remote requests). Each goes to the card
    /// processor; its approval codes, or its error, stay in the fields.
    /// </summary>
    public class CCGUILess
    {
        public string cApprovalCode { get; private set; }
        public string cReferenceNumber { get; private set; }
        public string cTroutD { get; private set; }
        public string cError { get; private set; }

        private bool Run(string pProcessor, string pOperation, string pReference, decimal pAmount)
        {
            ProcessorReply reply = Processor.Process(pProcessor, pOperation, pReference, pAmount);
            cApprovalCode = reply.ApprovalCode;
            cReferenceNumber = reply.ReferenceNumber;
            cTroutD = reply.TransactionID;
            cError = reply.Error;
            return reply.Approved;
        }

        /// <summary>The gift card's balance; a declined inquiry throws the processor's error.</summary>
        public decimal CheckGiftBalance(string pCardNumber, string pPIN, int pTimeout)
        {
            if (!Run("Gift", "BALANCE", pCardNumber, 0m))
                throw new Exception(cError);
            // The processor stand-in holds no gift funds.
            return 0m;
        }

        public bool RedeemGiftCard(string pOrderNo, string pCardNumber, string pPIN, decimal pAmount, int pTimeout)
        {
            return Run("Gift", "REDEEM", pCardNumber, pAmount);
        }

        /// <summary>
        /// Authorizes pAmount plus pTip on the card, or on the PAYware contract when a contract ID
        /// is given; pPreAuth only holds the amount.
        /// </summary>
        public bool AuthorizeCard(string pOrderNo, decimal pAmount, string pCardNumber, string pExpirationDate, int pTimeout, string pCVV,
            string pAVSZip, bool pPreAuth, decimal pTip, string pPaywareCustomerID, string pPaywareContractID)
        {
            return Run("Credit", pPreAuth ? "PREAUTH" : "AUTH", string.IsNullOrEmpty(pPaywareContractID) ? pCardNumber : pPaywareContractID, pAmount + pTip);
        }

        public bool AddTip(string pTroutD, decimal pTipAmount, int pTimeout)
        {
            return Run("Credit", "TIP", pTroutD, pTipAmount);
        }

        public bool VoidCard(string pTroutD, int pTimeout)
        {
            return Run("Credit", "VOID", pTroutD, 0m);
        }
    }
}
