namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotHand : TPokerHand
  {
    public string algorithmName;
    public TBotPersonal bot;
    public TMoney botBet;
    public TMoney botRake;
    public TMoney botWin;
    public System.DateTime? finishDate;
    public long handNumber;
    public int numberOfPlayers;
    public TBotStrategySummaryInfo strategy;
    public string tableName;
  }
}
