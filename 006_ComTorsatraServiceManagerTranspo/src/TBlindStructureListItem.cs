namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBlindStructureListItem : TIdentifiableTransportObject
  {
  }
}
