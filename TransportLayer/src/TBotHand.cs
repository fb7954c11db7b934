/*
 * Summarizes one hand a bot played: table and game, strategy and algorithm, player count, pot, the
 * bot's bet, rake and win, winners as a single string, and start and finish dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotHand : TIdentifiableTransportObject
  {
    public string algorithmName;
    public TBotPersonal bot;
    public TMoney botBet;
    public TMoney botRake;
    public TMoney botWin;
    public System.DateTime? finishDate;
    public string gameName;
    public long handNumber;
    public int numberOfPlayers;
    public TMoney pot;
    public System.DateTime? startDate;
    public TBotStrategySummaryInfo strategy;
    public TGuid tableId;
    public string tableName;
    public bool tableSettingActive;
    public string winners;
  }
}
