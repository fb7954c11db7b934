/*
 * Gives a contest type its own TGuid id and a TGuid group id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestType : TIdentifiableTransportObject
  {
    public TGuid groupId;
    public TGuid id;
  }
}
