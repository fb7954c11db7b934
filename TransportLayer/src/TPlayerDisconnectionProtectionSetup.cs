/*
 * Disconnection protection setup for one game meta type: a length in days, protections left and
 * resets left.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerDisconnectionProtectionSetup : TBaseTransportObject
  {
    public int days;
    public TGuid gameMetaType;
    public int protectionsLeft;
    public int resetsLeft;
  }
}
