namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameRestrictionChange : TIdentifiableTransportObject
  {
  }
}
