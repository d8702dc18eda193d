#pragma warning disable 1591

namespace PrismService.GetStoreInfo {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="GetStoreInfo.GetStoreInfoSoap")]
    public interface GetStoreInfoSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStoreCert", ReplyAction="*")]
        GetStoreCertResponse GetStoreCert(GetStoreCertRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Get", ReplyAction="*")]
        GetResponse Get(GetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TestURL", ReplyAction="*")]
        TestURLResponse TestURL(TestURLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TestWSDL", ReplyAction="*")]
        TestWSDLResponse TestWSDL(TestWSDLRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateIP", ReplyAction="*")]
        bool UpdateIP(int pKeylokNo);
    }
}
#pragma warning restore 1591
