/*
 * Records one player activity in a remote system, with amount, bets, wins, bonus figures, comp
 * points and house revenue held as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteActivityHistory : TIdentifiableTransportObject
  {
    public TGuid activity;
    public TMoney amount;
    public TMoney bets;
    public TMoney bonusAmount;
    public TMoney bonusBets;
    public string comment;
    public TMoney compPoints;
    public System.DateTime? date;
    public TMoney houseRevenue;
    public TPlayer player;
    /// <summary>
    /// The rs-prefixed amounts use TCurrencyMoney rather than the TMoney used by amount and
    /// bonusAmount.
    /// </summary>
    public TCurrencyMoney rsAmount;
    public TCurrencyMoney rsBonusAmount;
    public TRemoteActivitySource source;
    public TGuid status;
    public TRemoteSystemItem system;
    public TMoney wins;
  }
}
