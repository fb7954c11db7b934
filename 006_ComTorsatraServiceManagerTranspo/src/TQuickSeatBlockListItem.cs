namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockListItem : TIdentifiableTransportObject
  {
  }
}
