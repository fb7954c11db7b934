namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TExcludeToPlayerGroupsArgs : TBaseTransportObject
  {
  }
}
