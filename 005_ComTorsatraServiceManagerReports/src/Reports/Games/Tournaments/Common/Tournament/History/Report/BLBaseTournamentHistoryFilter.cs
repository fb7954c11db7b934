using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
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
        return base.InitFilter(baseFilter);
    }
}
