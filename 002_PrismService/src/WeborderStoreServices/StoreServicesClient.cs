namespace PrismService.WeborderStoreServices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StoreServicesClient : System.ServiceModel.ClientBase<PrismService.WeborderStoreServices.IStoreServices>, PrismService.WeborderStoreServices.IStoreServices {
        
        public StoreServicesClient() {
        }
        
        public StoreServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StoreServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StoreServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StoreServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ProcessXML(int pStoreKeyNo, string pInputXML) {
            return base.Channel.ProcessXML(pStoreKeyNo, pInputXML);
        }
    }
}
