/*
 * Award list filter by exact medal or player ids, a date range, a player login, and grantee and
 * medal name masks.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAwardListFilter : TBaseFilter
  {
    public TGuid[] concreteMedalIds;
    public TGuid[] concretePlayerIds;
    public TDateRange date;
    public string granteeNameMask;
    public TPlayerLogin login;
    public string medalNameMask;
  }
}
