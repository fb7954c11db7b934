/*
 * Carries one public int per alias status, including reserved and deleted combinations; an unset
 * field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeAliasStatus : TBaseTransportObject
  {
    public int ACTIVE;
    public int DELETED;
    public int RESERVED;
    public int RESERVED_DELETED;
    public int USED;
  }
}
