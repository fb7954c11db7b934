/*
 * One int field per tournament status code, none with an initializer, so every code stays 0 until
 * the object is filled by whoever sends it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the tournament statuses.
  /// </summary>
  public class TTournamentStatuses : TBaseTransportObject
  {
    public int announced;
    public int canceledAfter;
    public int canceledBeforeStart;
    public int canceledNotPaid;
    public int cancelling;
    public int completed;
    public int created;
    public int dealing;
    public int lateRegistration;
    public int paused;
    public int registering;
    public int running;
    public int seating;
    public int unknown;
  }
}
