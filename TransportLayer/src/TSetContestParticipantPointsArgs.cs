/*
 * Sets a contest participant's points as a TDecimal value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetContestParticipantPointsArgs : TBaseTransportObject
  {
    public TGuid participantGuid;
    public TDecimal points;
  }
}
