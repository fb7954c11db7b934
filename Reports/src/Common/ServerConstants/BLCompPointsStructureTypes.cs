using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  /// <summary>
  /// What comp-point earning is measured by: casino bet sums or poker rake.
  /// </summary>
  public class BLCompPointsStructureTypes {
    public BLCompPointsStructureTypes( TCompPointsStructureTypes types ) {
      BetSum = new BLBaseGUID( 0, types.betSum );
      PokerRake = new BLBaseGUID( 0, types.pokerRake );
    }

    public BLBaseGUID BetSum { get; }
    public BLBaseGUID PokerRake { get; }
  }
}
