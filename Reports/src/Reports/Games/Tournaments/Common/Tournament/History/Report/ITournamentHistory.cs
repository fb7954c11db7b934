using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

/// <summary>
/// A tournament run as the pause, unpause and cancel actions see it.
/// </summary>
internal interface ITournamentHistory
{
    BLGUID Guid { get; }

    IServer Server { get; }

    string Name { get; }

    TournamentStatus Status { get; }

    BLBaseGUID TourneyType { get; }
}
