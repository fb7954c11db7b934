/*
 * Code table with COMPLETED and SEAT_PLAYERS as ints, each zero until set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestStatuses : TBaseTransportObject
  {
    public int COMPLETED;
    public int SEAT_PLAYERS;
  }
}
