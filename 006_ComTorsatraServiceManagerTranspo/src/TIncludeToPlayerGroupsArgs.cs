namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIncludeToPlayerGroupsArgs : TBaseTransportObject
  {
  }
}
