/*
 * Lists promotion usages by TGuid with one approval flag and one comment for all of them.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChangePromotionUsageStatusArgs : TBaseTransportObject
  {
    public bool approval;
    public string comment;
    public TGuid[] usagesGuids;
  }
}
