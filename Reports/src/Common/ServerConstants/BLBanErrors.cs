/*
 * Wraps the transport's four ban error codes as BLBaseGUID values built with 0 as their first
 * argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants {
  public class BLBanErrors {
    public BLBanErrors( TBanErrors errors ) {
      Created = new BLBaseGUID( 0, errors.CREATED );
      // The property names are shorter than the transport names; TookPlace comes from
      // PLAYER_TOOK_PLACE.
      TookPlace = new BLBaseGUID( 0, errors.PLAYER_TOOK_PLACE );
      TableClosed = new BLBaseGUID( 0, errors.TABLE_IS_CLOSED );
      TournamentFinished = new BLBaseGUID( 0, errors.TOURNAMENT_IS_FINISHED );
    }

    public BLBaseGUID Created { get; }
    public BLBaseGUID TookPlace { get; }
    public BLBaseGUID TableClosed { get; }
    public BLBaseGUID TournamentFinished { get; }
  }
}
