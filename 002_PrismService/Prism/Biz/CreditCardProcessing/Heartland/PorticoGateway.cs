using Hps.Exchange.PosGateway.Client;

namespace Prism.Biz.CreditCardProcessing.Heartland
{
    /// <summary>Hands a station's request to Heartland's Portico gateway.</summary>
    public static class PorticoGateway
    {
        public static PosResponse ProcessRequest(PosRequest pRequest)
        {
            return new PosGatewayService().DoTransaction(pRequest);
        }
    }
}
