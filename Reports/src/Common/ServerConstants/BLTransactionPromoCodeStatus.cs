using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  /// <summary>
  /// States of a promotional code: active codes can be used, inactive ones not.
  /// </summary>
  public class BLTransactionPromoCodeStatus {
    public BLTransactionPromoCodeStatus( TTransactionPromoCodeStatus statuses ) {
      Active = new BLBaseGUID( 0, statuses.ACTIVE );
      Inactive = new BLBaseGUID( 0, statuses.INACTIVE );
    }

    public BLBaseGUID Active { get; }
    public BLBaseGUID Inactive { get; }
  }
}
