/*
 * Pairs a possible contest participant's user and TGuid with decimal points.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestParticipantCandidate : TBaseTransportObject
  {
    public TGuid participantGuid;
    public TDecimal points;
    public TUser user;
  }
}
