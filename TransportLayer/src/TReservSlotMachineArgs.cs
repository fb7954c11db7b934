/*
 * Asks to reserve a slot machine for a nickname for a whole number of hours.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TReservSlotMachineArgs : TBaseTransportObject
  {
    public TGuid slotMachineGuid;
    public string nickname;
    public int reservHours;
  }
}
