namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatCategoryConfig : TBaseTransportObject
  {
  }
}
