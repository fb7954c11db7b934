/*
 * Summarises one rummy table: game, stake, fee, pot and average pot, rake, comp points, hands
 * played, score limit and dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTable : TIdentifiableTransportObject
  {
    public TMoney averagePot;
    public TMoney compPoints;
    public TMoney fee;
    public System.DateTime? finishDate;
    public string gameName;
    public int hands;
    public string name;
    public TMoney pot;
    public TMoney rake;
    /// <summary>
    /// Held as an int, so this field cannot carry a fraction of a percent.
    /// </summary>
    public int rakedHandsPercent;
    public int scoreLimit;
    public TMoney stake;
    public System.DateTime? startDate;
  }
}
