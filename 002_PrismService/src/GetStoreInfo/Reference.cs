namespace PrismService.GetStoreInfo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetStoreCertRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStoreCert", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.GetStoreCertRequestBody Body;
        
        public GetStoreCertRequest()
        {
        }
        
        public GetStoreCertRequest(PrismService.GetStoreInfo.GetStoreCertRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetStoreCertResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStoreCertResponse", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.GetStoreCertResponseBody Body;
        
        public GetStoreCertResponse()
        {
        }
        
        public GetStoreCertResponse(PrismService.GetStoreInfo.GetStoreCertResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetResponse", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.GetResponseBody Body;
        
        public GetResponse()
        {
        }
        
        public GetResponse(PrismService.GetStoreInfo.GetResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestURLResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestURLResponse", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.TestURLResponseBody Body;
        
        public TestURLResponse()
        {
        }
        
        public TestURLResponse(PrismService.GetStoreInfo.TestURLResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestWSDLResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestWSDLResponse", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.TestWSDLResponseBody Body;
        
        public TestWSDLResponse()
        {
        }
        
        public TestWSDLResponse(PrismService.GetStoreInfo.TestWSDLResponseBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class TestURLRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pURL;
        
        public TestURLRequestBody()
        {
        }
        
        public TestURLRequestBody(string pURL)
        {
            this.pURL = pURL;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class TestURLResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestURLResult;
        
        public TestURLResponseBody()
        {
        }
        
        public TestURLResponseBody(string TestURLResult)
        {
            this.TestURLResult = TestURLResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class TestWSDLRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string pURL;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string pSourceName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool pBig;
        
        public TestWSDLRequestBody()
        {
        }
        
        public TestWSDLRequestBody(string pURL, string pSourceName, bool pBig)
        {
            this.pURL = pURL;
            this.pSourceName = pSourceName;
            this.pBig = pBig;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class TestWSDLResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestWSDLResult;
        
        public TestWSDLResponseBody()
        {
        }
        
        public TestWSDLResponseBody(string TestWSDLResult)
        {
            this.TestWSDLResult = TestWSDLResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetStoreCertRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iKeylokNo;
        
        public GetStoreCertRequestBody()
        {
        }
        
        public GetStoreCertRequestBody(int iKeylokNo)
        {
            this.iKeylokNo = iKeylokNo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetStoreCertResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetStoreCertResult;
        
        public GetStoreCertResponseBody()
        {
        }
        
        public GetStoreCertResponseBody(string GetStoreCertResult)
        {
            this.GetStoreCertResult = GetStoreCertResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Get", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.GetRequestBody Body;
        
        public GetRequest()
        {
        }
        
        public GetRequest(PrismService.GetStoreInfo.GetRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iKeylokNo;
        
        public GetRequestBody()
        {
        }
        
        public GetRequestBody(int iKeylokNo)
        {
            this.iKeylokNo = iKeylokNo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetResponseBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetResult;
        
        public GetResponseBody()
        {
        }
        
        public GetResponseBody(string GetResult)
        {
            this.GetResult = GetResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestURLRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestURL", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.TestURLRequestBody Body;
        
        public TestURLRequest()
        {
        }
        
        public TestURLRequest(PrismService.GetStoreInfo.TestURLRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TestWSDLRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestWSDL", Namespace="http://tempuri.org/", Order=0)]
        public PrismService.GetStoreInfo.TestWSDLRequestBody Body;
        
        public TestWSDLRequest()
        {
        }
        
        public TestWSDLRequest(PrismService.GetStoreInfo.TestWSDLRequestBody Body)
        {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetStoreInfoSoapClient : System.ServiceModel.ClientBase<PrismService.GetStoreInfo.GetStoreInfoSoap>, PrismService.GetStoreInfo.GetStoreInfoSoap
    {
        public GetStoreInfoSoapClient()
        {
        }
        
        public GetStoreInfoSoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }
        
        public GetStoreInfoSoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GetStoreInfoSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public GetStoreInfoSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrismService.GetStoreInfo.GetStoreCertResponse PrismService.GetStoreInfo.GetStoreInfoSoap.GetStoreCert(PrismService.GetStoreInfo.GetStoreCertRequest request)
        {
            return base.Channel.GetStoreCert(request);
        }
        
        public string GetStoreCert(int iKeylokNo)
        {
            PrismService.GetStoreInfo.GetStoreCertRequest inValue = new PrismService.GetStoreInfo.GetStoreCertRequest();
            inValue.Body = new PrismService.GetStoreInfo.GetStoreCertRequestBody();
            inValue.Body.iKeylokNo = iKeylokNo;
            PrismService.GetStoreInfo.GetStoreCertResponse retVal = ((PrismService.GetStoreInfo.GetStoreInfoSoap)(this)).GetStoreCert(inValue);
            return retVal.Body.GetStoreCertResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrismService.GetStoreInfo.GetResponse PrismService.GetStoreInfo.GetStoreInfoSoap.Get(PrismService.GetStoreInfo.GetRequest request)
        {
            return base.Channel.Get(request);
        }
        
        public string Get(int iKeylokNo)
        {
            PrismService.GetStoreInfo.GetRequest inValue = new PrismService.GetStoreInfo.GetRequest();
            inValue.Body = new PrismService.GetStoreInfo.GetRequestBody();
            inValue.Body.iKeylokNo = iKeylokNo;
            PrismService.GetStoreInfo.GetResponse retVal = ((PrismService.GetStoreInfo.GetStoreInfoSoap)(this)).Get(inValue);
            return retVal.Body.GetResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrismService.GetStoreInfo.TestURLResponse PrismService.GetStoreInfo.GetStoreInfoSoap.TestURL(PrismService.GetStoreInfo.TestURLRequest request)
        {
            return base.Channel.TestURL(request);
        }
        
        public string TestURL(string pURL)
        {
            PrismService.GetStoreInfo.TestURLRequest inValue = new PrismService.GetStoreInfo.TestURLRequest();
            inValue.Body = new PrismService.GetStoreInfo.TestURLRequestBody();
            inValue.Body.pURL = pURL;
            PrismService.GetStoreInfo.TestURLResponse retVal = ((PrismService.GetStoreInfo.GetStoreInfoSoap)(this)).TestURL(inValue);
            return retVal.Body.TestURLResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrismService.GetStoreInfo.TestWSDLResponse PrismService.GetStoreInfo.GetStoreInfoSoap.TestWSDL(PrismService.GetStoreInfo.TestWSDLRequest request)
        {
            return base.Channel.TestWSDL(request);
        }
        
        public string TestWSDL(string pURL, string pSourceName, bool pBig)
        {
            PrismService.GetStoreInfo.TestWSDLRequest inValue = new PrismService.GetStoreInfo.TestWSDLRequest();
            inValue.Body = new PrismService.GetStoreInfo.TestWSDLRequestBody();
            inValue.Body.pURL = pURL;
            inValue.Body.pSourceName = pSourceName;
            inValue.Body.pBig = pBig;
            PrismService.GetStoreInfo.TestWSDLResponse retVal = ((PrismService.GetStoreInfo.GetStoreInfoSoap)(this)).TestWSDL(inValue);
            return retVal.Body.TestWSDLResult;
        }
        
        public bool UpdateIP(int pKeylokNo)
        {
            return base.Channel.UpdateIP(pKeylokNo);
        }
    }
}
