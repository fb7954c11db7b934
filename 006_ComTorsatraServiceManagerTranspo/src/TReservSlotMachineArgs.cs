namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TReservSlotMachineArgs : TBaseTransportObject
  {
  }
}
