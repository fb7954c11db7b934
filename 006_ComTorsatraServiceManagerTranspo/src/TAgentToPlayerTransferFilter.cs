namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToPlayerTransferFilter : TBaseFilter
  {
  }
}
