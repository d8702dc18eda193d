// Replacement for the Hps.Exchange.PosGateway.Client library (Heartland's Portico gateway
// client), which no registry serves: the request and response types the stations exchange and
// the service that hands a request to the card processor stand-in.
using CardProcessorStub;

namespace Hps.Exchange.PosGateway.Client
{
    public class PosRequest
    {
        public string TransactionType;
        public string CardNumber;
        public string GatewayTxnId;
        public decimal Amount;
    }

    public class PosResponse
    {
        public string TransactionType;
        public int GatewayRspCode;
        public string GatewayRspMsg;
        public string AuthCode;
        public string GatewayTxnId;
    }

    public class PosGatewayService
    {
        /// <summary>Sends the transaction to the gateway; a decline has a nonzero GatewayRspCode.</summary>
        public PosResponse DoTransaction(PosRequest pRequest)
        {
            string type = pRequest.TransactionType ?? "";
            bool byTransaction = type.ToUpperInvariant() == "TIP" || type.ToUpperInvariant() == "VOID";
            ProcessorReply reply = Processor.Process("Heartland Portico", type, byTransaction ? pRequest.GatewayTxnId : pRequest.CardNumber, pRequest.Amount);
            return new PosResponse
            {
                TransactionType = type,
                GatewayRspCode = reply.Approved ? 0 : 1,
                GatewayRspMsg = reply.Approved ? "Success" : reply.Error,
                AuthCode = reply.ApprovalCode,
                GatewayTxnId = reply.TransactionID
            };
        }
    }
}
