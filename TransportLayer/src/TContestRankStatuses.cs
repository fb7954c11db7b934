/*
 * Code table of contest rank statuses as int fields, each zero until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestRankStatuses : TBaseTransportObject
  {
    public int EXCLUDED;
    public int PAID;
    public int UNPAID;
  }
}
