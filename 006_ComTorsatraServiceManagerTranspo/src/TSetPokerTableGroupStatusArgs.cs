namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPokerTableGroupStatusArgs : TBaseTransportObject
  {
  }
}
