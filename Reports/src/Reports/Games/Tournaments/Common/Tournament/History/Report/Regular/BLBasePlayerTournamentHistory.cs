/*
 * Shows three values of the sit-and-go history row under tournament captions and stores no data of
 * its own; both constructors only pass through to the base.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;

/// <summary>
/// A per-player history row for scheduled tournaments. It reuses the sit-and-go fields under
/// captions specific to tournaments.
/// </summary>
internal abstract class BLBasePlayerTournamentHistory : BLBasePlayerSitNGoHistory
{
    /// <summary>
    /// Each caption property is expression-bodied, so it reads the base value anew on every access.
    /// </summary>
    [CommonCategory]
    [DisplayText("Tournament ID")]
    public string TournamentId => Id;

    [CommonCategory]
    [DisplayText("Tournament setting ID")]
    public string TournamentSettingId => SettingIdString;

    [CommonCategory]
    [DisplayText("Tournament status")]
    public string TournamentStatus => StatusName;

    /// <summary>
    /// All handling of the transport happens in the base constructor; this one adds nothing.
    /// </summary>
    protected BLBasePlayerTournamentHistory(TPokerTournamentPlayerHistory obj, IServer server)
        : base(obj, server)
    {
    }

    protected BLBasePlayerTournamentHistory()
    {
    }
}
