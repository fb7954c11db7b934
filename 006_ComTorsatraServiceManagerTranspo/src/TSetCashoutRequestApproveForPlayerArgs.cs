namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetCashoutRequestApproveForPlayerArgs : TBaseTransportObject
  {
  }
}
