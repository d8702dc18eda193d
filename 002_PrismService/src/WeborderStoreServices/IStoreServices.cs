namespace PrismService.WeborderStoreServices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WeborderStoreServices.IStoreServices")]
    public interface IStoreServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStoreServices/ProcessXML", ReplyAction="http://tempuri.org/IStoreServices/ProcessXMLResponse")]
        string ProcessXML(int pStoreKeyNo, string pInputXML);
    }
}
