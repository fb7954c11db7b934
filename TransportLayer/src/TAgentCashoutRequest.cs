/*
 * Adds the agent and a blackList flag, false by default, to TAbstractCashoutRequest.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentCashoutRequest : TAbstractCashoutRequest
  {
    public TAgentInfo agent;
    public bool blackList;
  }
}
