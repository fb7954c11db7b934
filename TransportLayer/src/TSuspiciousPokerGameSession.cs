/*
 * Describes one poker game session marked as suspicious. It holds the table and its settings,
 * stakes, buy-in and payout, loss and win figures, play statistics, a graph series, and hero and
 * winner gamer details.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSuspiciousPokerGameSession : TIdentifiableTransportObject
  {
    public TMoney buyIn;
    /// <summary>
    /// Held as a long, and this type does not fix its unit.
    /// </summary>
    public long elapsedTime;
    public System.DateTime? finishDate;
    /// <summary>
    /// The ratios foldAfterR, pfr and vpip and the percentage fields are TDecimal, while graph is a
    /// double array.
    /// </summary>
    public TDecimal foldAfterR;
    public string gameName;
    public double[] graph;
    public int hands;
    public TSuspiciousPokerGameSessionGamerInfo hero;
    public TMoney highStake;
    public TMoney loss;
    public TDecimal lossPercent;
    public TMoney lowStake;
    public int maxPlayers;
    public TMoney payout;
    public TDecimal pfr;
    public TMoney rake;
    public TDecimal rakedHands;
    public int seats;
    public System.DateTime? startDate;
    public TGuid[] tableAttributes;
    public TGuid tableId;
    public string tableName;
    public bool tableSettingActive;
    public TGuid tableSettingsId;
    public string[] tableTags;
    public TDecimal vpip;
    public TSuspiciousPokerGameSessionGamerInfo winner;
    public int winnersCount;
    public TMoney won;
    public TDecimal wonPercent;
  }
}
