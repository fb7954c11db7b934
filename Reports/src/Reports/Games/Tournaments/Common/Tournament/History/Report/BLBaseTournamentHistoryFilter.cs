using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;

/// <summary>
/// Filter of the tournament history reports: the period, the run and its setting by id, the
/// name and the statuses.
/// </summary>
[Serializable]
[ClassVersion("1.0")]
internal abstract class BLBaseTournamentHistoryFilter : BLReportBaseFilter
{
    private BLDateRange startDateRange = new BLDateRange();
    private BLDateRange finishDateRange = new BLDateRange();
    private string tournamentId;
    private string caption;
    [DictionarySelector("DYID_TOURNAMENT_STATUS", false)]
    protected ListSelector statuses;
    private long? hand;
    private BLDecimalRange buyInCost;
    private BLDecimalRange buyInPrizeFee;
    private BLDecimalRange buyInFee;

    /// <summary>
    /// The kind of runs a filter of one kind only (the windfall's) asks for; null for any.
    /// </summary>
    protected BLBaseGUID tourneyType;

    protected BLBaseTournamentHistoryFilter(IServer server)
        : base(server)
    {
    }

    protected BLBaseTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    protected BLBaseTournamentHistoryFilter()
    {
    }

    [FilterCategory]
    [DisplayText("Start date")]
    public BLDateRange StartDateRange
    {
        get { return startDateRange; }
        set { startDateRange = value; }
    }

    [FilterCategory]
    [DisplayText("Finish date")]
    public BLDateRange FinishDateRange
    {
        get { return finishDateRange; }
        set { finishDateRange = value; }
    }

    [FilterCategory]
    [DisplayText("ID")]
    public string TournamentId
    {
        get { return tournamentId; }
        set { tournamentId = value; }
    }

    /// <summary>
    /// The run's id as the admin types it, under the name a filter gives it (e.g. Windfall ID).
    /// </summary>
    protected string TournamentHistoryId
    {
        get { return tournamentId; }
        set { tournamentId = value; }
    }

    /// <summary>
    /// The id of the setting the runs were made from, as the admin types it.
    /// </summary>
    public string SettingIdString { get; set; }

    [FilterCategory]
    [DisplayText("Name")]
    public string Caption
    {
        get { return caption; }
        set { caption = value; }
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Statuses
    {
        get { return statuses; }
        set { statuses = value; }
    }

    [FilterCategory]
    [DisplayText("Hand")]
    public long? Hand
    {
        get { return hand; }
        set { hand = value; }
    }

    /// <summary>
    /// The ranges of the buy-in cost and of its two parts, the prize pool's part and the fee; a
    /// filter shows them under its own names.
    /// </summary>
    protected BLDecimalRange BuyInCost
    {
        get { return buyInCost; }
        set { buyInCost = value; }
    }

    protected BLDecimalRange BuyInPrizeFee
    {
        get { return buyInPrizeFee; }
        set { buyInPrizeFee = value; }
    }

    protected BLDecimalRange BuyInFee
    {
        get { return buyInFee; }
        set { buyInFee = value; }
    }

    /// <summary>
    /// The games selector of a filter that offers one; null for the others.
    /// </summary>
    public virtual BaseGamesMultiSelector GamesSelector => null;

    public override object GetTransport()
    {
        return InitFilter(new TPokerTournamentHistoryFilter());
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        var filter = (TAbstractTournamentHistoryFilter)baseFilter;
        filter.startDate = startDateRange?.CreateTransport();
        filter.finishDate = finishDateRange?.CreateTransport();
        filter.tournamentId = TLConverter.PrepareGuid(tournamentId);
        filter.settingsId = TLConverter.PrepareGuid(SettingIdString);
        filter.name = TLConverter.PrepareString(caption);
        filter.statuses = TLConverter.PrepareGUIDArray(statuses);
        filter.tourneyType = TLConverter.PrepareGuid(tourneyType);
        filter.buyInCost = TLConverter.PrepareDecimalRange(buyInCost);
        filter.buyInPrizeFee = TLConverter.PrepareDecimalRange(buyInPrizeFee);
        filter.buyInFee = TLConverter.PrepareDecimalRange(buyInFee);
        return base.InitFilter(baseFilter);
    }
}
