namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIssueNewBanOnTableArgs : TBaseTransportObject
  {
  }
}
