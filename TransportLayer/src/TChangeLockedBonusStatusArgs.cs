/*
 * Lists bonuses by TGuid with one target status and a release amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChangeLockedBonusStatusArgs : TBaseTransportObject
  {
    public TGuid[] bonusesGuids;
    public TDecimal releaseAmount;
    public TGuid status;
  }
}
