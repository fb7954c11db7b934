/*
 * Pairs a bot's personal data with its status and its count of open game sessions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotSummaryInfo : TBaseTransportObject
  {
    public TBotPersonal botPerson;
    public TGuid botStatus;
    public int openedGameSessions;
  }
}
