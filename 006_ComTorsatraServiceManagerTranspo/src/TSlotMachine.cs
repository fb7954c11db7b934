namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachine : TIdentifiableTransportObject
  {
  }
}
