/*
 * Arguments that carry one TBanInfo alongside an array of table-related ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TIssueNewBanOnTableArgs : TBaseTransportObject
  {
    public TBanInfo banInfo;
    public TGuid[] ids;
  }
}
