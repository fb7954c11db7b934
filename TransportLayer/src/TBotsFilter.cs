/*
 * Filters bots by statuses, nickname and an integer range of open game sessions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotsFilter : TBaseFilter
  {
    public TGuid[] botStatuses;
    public string nickname;
    public TIntRange openedGameSessions;
  }
}
