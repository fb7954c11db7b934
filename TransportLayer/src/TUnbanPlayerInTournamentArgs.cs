/*
 * Arguments of an unban in tournaments: only an array of identifiers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TUnbanPlayerInTournamentArgs : TBaseTransportObject
  {
    public TGuid[] ids;
  }
}
