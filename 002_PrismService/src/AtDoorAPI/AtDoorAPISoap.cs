#pragma warning disable 1591

namespace PrismService.AtDoorAPI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AtDoorAPI.AtDoorAPISoap")]
    public interface AtDoorAPISoap {
        
        // CODEGEN: Parameter 'AddDriverLocationResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddDriverLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AddDriverLocation(string APIPassword, int StoreKeylok, int DriverNo, int RunID, decimal Lat, decimal Lng, System.DateTime Time);
        
        // CODEGEN: Parameter 'GetLatestDriverLocationsResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLatestDriverLocations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLatestDriverLocations(string APIPassword, int StoreKeylok, System.DateTime StartDate);
        
        // CODEGEN: Parameter 'GetDriverLocationsResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDriverLocations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetDriverLocations(string APIPassword, int StoreKeylok, System.DateTime StartRange, System.DateTime EndRange, int DriverNo, int RunID);
        
        // CODEGEN: Parameter 'GetOrderResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetOrder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetOrder(string APIPassword, int StoreKeylok, int OrderNumber);
        
        // CODEGEN: Parameter 'GetDriverRunResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDriverRun", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetDriverRun(string APIPassword, int StoreKeylok, int DriverNo);
        
        // CODEGEN: Parameter 'SaveOrderPaymentResult' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveOrderPayment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SaveOrderPayment(string APIPassword, int StoreKeylok, int OrderNumber, string Ticket, string ccInfoXML, string EmailForReceipt);
    }
}
#pragma warning restore 1591
