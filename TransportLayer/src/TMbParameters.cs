/*
 * Parameters holding an array of TAbstractMission entries and a flag to hide the leaderboard.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMbParameters : TBaseTransportObject
  {
    public bool hideLeaderboard;
    public TAbstractMission[] missions;
  }
}
