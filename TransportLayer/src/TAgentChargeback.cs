/*
 * Links an agent, a player and a TMoney amount to a nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentChargeback : TIdentifiableTransportObject
  {
    public TAgentInfo agent;
    public TMoney amount;
    public System.DateTime? date;
    public TPlayer player;
  }
}
