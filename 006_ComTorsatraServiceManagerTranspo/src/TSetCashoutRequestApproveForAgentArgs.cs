namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetCashoutRequestApproveForAgentArgs : TBaseTransportObject
  {
  }
}
