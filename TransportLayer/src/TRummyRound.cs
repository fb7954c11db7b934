/*
 * One rummy round, holding its number, start and end dates, result text and each player's round.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyRound : TIdentifiableTransportObject
  {
    public System.DateTime? endDate;
    public int number;
    public TRummyPlayerRound[] players;
    public string roundResult;
    public System.DateTime? startDate;
  }
}
