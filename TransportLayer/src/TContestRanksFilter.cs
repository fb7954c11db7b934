/*
 * Filters the ranks of one contest by player login and a points range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestRanksFilter : TBaseFilter
  {
    public TGuid contest;
    public TPlayerLogin playerLogin;
    public TDecimalRange points;
  }
}
