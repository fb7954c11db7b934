/*
 * Transport arguments naming a contest and a player by TGuid, with a points value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAddContestParticipantArgs : TBaseTransportObject
  {
    public TGuid contestGuid;
    public TGuid playerGuid;
    public TDecimal points;
  }
}
