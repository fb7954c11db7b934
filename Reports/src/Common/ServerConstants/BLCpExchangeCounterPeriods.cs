using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  /// <summary>
  /// Periods over which a comp-points exchange limit is counted.
  /// </summary>
  public class BLCpExchangeCounterPeriods {
    public BLCpExchangeCounterPeriods( TCpExchangeCounterPeriods periods ) {
      Monthly = new BLBaseGUID( 0, periods.MONTHLY );
    }

    public BLBaseGUID Monthly { get; }
  }
}
