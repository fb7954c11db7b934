namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotMachineWizard : TIdentifiableTransportObject
  {
  }
}
