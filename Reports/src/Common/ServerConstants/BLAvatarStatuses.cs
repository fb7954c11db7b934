/*
 * Wraps the transport's three avatar status codes (approved, awaiting, rejected) as BLBaseGUID
 * values, each built with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLAvatarStatuses {
    /// <summary>
    /// Assigned once in the constructor and only read afterwards through the matching getters.
    /// </summary>
    private readonly BLBaseGUID approved;
    private readonly BLBaseGUID awaiting;
    private readonly BLBaseGUID rejected;

    public BLAvatarStatuses( TAvatarStatuses avatarStatuses ) {
      approved = new BLBaseGUID( 0, avatarStatuses.approved );
      awaiting = new BLBaseGUID( 0, avatarStatuses.awaiting );
      rejected = new BLBaseGUID( 0, avatarStatuses.rejected );
    }

    public BLBaseGUID Approved { get { return approved; } }
    public BLBaseGUID Awaiting { get { return awaiting; } }
    public BLBaseGUID Rejected { get { return rejected; } }
  }
}
