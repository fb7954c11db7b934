/*
 * Builds the summary of one tournament run on top of its history row, adding the object state,
 * lobby visibility and password from the summary transport. Name, dates, buy-in parts, status and
 * kind are not stored twice but read from the history row on every access. The history must be
 * given, as the parameterless constructor leaves it null and those properties then fail.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

/// <summary>
/// The summary of one tournament run, the root of its explorer: the run's history row with
/// the state and lobby visibility that only the summary carries.
/// </summary>
[ClassVersion("1.0")]
internal abstract class BLBaseTournamentInfo<THistory> : BLReportBase, ITournamentHistory
    where THistory : BLBaseTournamentHistory
{
    protected BLBaseTournamentInfo(THistory tournamentHistory, TAbstractTournamentInfo transport, IServer server)
        : base(transport, server)
    {
        TournamentHistory = tournamentHistory;
        // When the summary transport gives no id, the history row's id is used.
        Guid = Guid ?? tournamentHistory.Guid;
        // The transport's raw state number is cast straight to ObjectStatus.
        StatusState = (ObjectStatus)transport.objState;
        IsVisible = transport.visible;
        Password = transport.password;
    }

    protected BLBaseTournamentInfo()
    {
    }

    protected THistory TournamentHistory { get; }

    protected IFormatProvider ServerFormatProvider => SessionDataCache.Instance.GetServerFormatProvider(Server);

    public string Name => TournamentHistory.Name;

    public int RegisteredPlayers => TournamentHistory.RegisteredPlayers;

    public Money BuyInPrizeFee => TournamentHistory.BuyInPrizeFee;

    public Money BuyInFee => TournamentHistory.BuyInFee;

    public Money BuyInCost => TournamentHistory.BuyInCost;

    public TournamentStatus Status => TournamentHistory.Status;

    public BLBaseGUID TourneyType => TournamentHistory.TourneyType;

    [CommonCategory]
    [DisplayText("Creation date")]
    public DateTime? CreationDate => TournamentHistory.CreationDate;

    [CommonCategory]
    [DisplayText("Registration start")]
    public DateTime? RegistrationStart => TournamentHistory.RegistrationStart;

    [CommonCategory]
    [DisplayText("Start date")]
    public DateTime? TournamentStartDate => TournamentHistory.StartDate;

    [CommonCategory]
    [DisplayText("End date")]
    public DateTime? TournamentEnd => TournamentHistory.FinishDate;

    [CommonCategory]
    [DisplayText("Game")]
    public string Game => TournamentHistory.Game;

    [CommonCategory]
    [DisplayText("Status")]
    public string StatusName => TournamentHistory.StatusName;

    /// <summary>
    /// Whether the lobby shows the tournament; null when the server did not say.
    /// </summary>
    public bool? IsVisible { get; }

    [CommonCategory]
    [DisplayText("Visibility")]
    public string Visibility => IsVisible == null ? null : IsVisible.Value ? "Visible" : "Hidden";

    [CommonCategory]
    [DisplayText("Password")]
    public string Password { get; }
}
