/*
 * Carries a tournament id and a new password and converts them into the TSetTournamentPasswordArgs
 * transport. ChangeTournamentPasswordService hands that transport to the tournament repository
 * when saving.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;

public class BLSetTournamentPasswordArgs: ITransportable<TSetTournamentPasswordArgs>
{
    public BLBaseGUID TouramentId { get; set; }
          public string TournamentPassword { get; set; }

    /// <summary>
    /// Both values go through TLConverter's prepare helpers, so the transport gets converted forms
    /// rather than the raw properties.
    /// </summary>
    public TSetTournamentPasswordArgs CreateTransport()
    {
        return new TSetTournamentPasswordArgs
        {
            tournamentGuid = TLConverter.PrepareGuid(TouramentId),
            password = TLConverter.PrepareString(TournamentPassword)
        };
    }
}
