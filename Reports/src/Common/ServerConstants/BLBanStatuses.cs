/*
 * Wraps the transport's ban status codes (active, canceled, executed) as BLBaseGUID values, each
 * built with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLBanStatuses {
    public BLBanStatuses( TBanStatuses statuses ) {
      Active = new BLBaseGUID( 0, statuses.ACTIVE );
      Canceled = new BLBaseGUID( 0, statuses.CANCELED );
      Executed = new BLBaseGUID( 0, statuses.EXECUTED );
    }

    public BLBaseGUID Active { get; }
    public BLBaseGUID Canceled { get; }
    public BLBaseGUID Executed { get; }
  }
}
