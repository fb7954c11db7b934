/*
 * Arguments that carry one TBanInfo alongside an array of tournament-related ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIssueNewBanInTournamentArgs : TBaseTransportObject
  {
    public TBanInfo banInfo;
    public TGuid[] ids;
  }
}
