/*
 * Disconnection protection state: protections left, resets left and a nullable end of the period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerDisconnectionProtectionSetting : TIdentifiableTransportObject
  {
    public System.DateTime? periodEnd;
    public int protectionsLeft;
    public int resetsLeft;
  }
}
