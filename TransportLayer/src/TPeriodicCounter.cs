/*
 * One counter value for a player over a period. The counterType and period are strings, while
 * periodType is a TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPeriodicCounter : TIdentifiableTransportObject
  {
    public string counterType;
    public string period;
    public TGuid periodType;
    public TGuid playerId;
    public TDecimal value;
  }
}
