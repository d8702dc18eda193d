using System.ServiceModel;

namespace Prism.Biz
{
    /// <summary>PrismService's endpoint for the store's stations.</summary>
    [ServiceContract]
    public interface IStationServices
    {
        [OperationContract]
        string StationRequest(string pStationName, string pInputXML);
    }

    /// <summary>PrismService's endpoint for remote clients.</summary>
    [ServiceContract]
    public interface IRemoteServices
    {
        [OperationContract]
        string RemoteRequest(string pInputXML);
    }
}
