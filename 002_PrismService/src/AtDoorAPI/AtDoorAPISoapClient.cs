namespace PrismService.AtDoorAPI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AtDoorAPISoapClient : System.ServiceModel.ClientBase<PrismService.AtDoorAPI.AtDoorAPISoap>, PrismService.AtDoorAPI.AtDoorAPISoap
    {
        public AtDoorAPISoapClient()
        {
        }

        public AtDoorAPISoapClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AtDoorAPISoapClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AtDoorAPISoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AtDoorAPISoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public string AddDriverLocation(string APIPassword, int StoreKeylok, int DriverNo, int RunID, decimal Lat, decimal Lng, System.DateTime Time)
        {
            return base.Channel.AddDriverLocation(APIPassword, StoreKeylok, DriverNo, RunID, Lat, Lng, Time);
        }

        public string GetLatestDriverLocations(string APIPassword, int StoreKeylok, System.DateTime StartDate)
        {
            return base.Channel.GetLatestDriverLocations(APIPassword, StoreKeylok, StartDate);
        }

        public string GetDriverLocations(string APIPassword, int StoreKeylok, System.DateTime StartRange, System.DateTime EndRange, int DriverNo, int RunID)
        {
            return base.Channel.GetDriverLocations(APIPassword, StoreKeylok, StartRange, EndRange, DriverNo, RunID);
        }

        public string GetOrder(string APIPassword, int StoreKeylok, int OrderNumber)
        {
            return base.Channel.GetOrder(APIPassword, StoreKeylok, OrderNumber);
        }

        public string GetDriverRun(string APIPassword, int StoreKeylok, int DriverNo)
        {
            return base.Channel.GetDriverRun(APIPassword, StoreKeylok, DriverNo);
        }

        public string SaveOrderPayment(string APIPassword, int StoreKeylok, int OrderNumber, string Ticket, string ccInfoXML, string EmailForReceipt)
        {
            return base.Channel.SaveOrderPayment(APIPassword, StoreKeylok, OrderNumber, Ticket, ccInfoXML, EmailForReceipt);
        }
    }
}
