/*
 * Slot pool timeout settings keyed by an availability type id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSlotPoolTimeoutsSettings : TBaseTransportObject
  {
    public TGuid availabilityType;
  }
}
