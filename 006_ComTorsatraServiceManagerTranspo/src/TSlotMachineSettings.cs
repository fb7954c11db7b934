namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachineSettings : TBaseTransportObject
  {
  }
}
