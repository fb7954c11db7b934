namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToAgentTransferFilter : TBaseFilter
  {
  }
}
