/*
 * Extends the sit'n'go history filter with a tournament setting id and a series name for the
 * regular tournament reports. The setting id is kept by the base filter's SettingIdString, so both
 * names read and write the same value.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;

/// <summary>
/// Filter of the regular tournament history reports: the sit'n'go filter with the tournament
/// setting and the series.
/// </summary>
[Serializable]
[ClassVersion("1.0")]
internal abstract class BLBaseRegularTournamentHistoryFilter : BLBaseSitNGoHistoryFilter
{
    private string seriesName;

    protected BLBaseRegularTournamentHistoryFilter(IServer server)
        : base(server)
    {
    }

    protected BLBaseRegularTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx)
    {
    }

    protected BLBaseRegularTournamentHistoryFilter()
    {
    }

    [FilterCategory]
    [DisplayText("Tournament setting ID")]
    public string TournamentSettingId
    {
        get { return SettingIdString; }
        set { SettingIdString = value; }
    }

    [FilterCategory]
    [DisplayText("Series")]
    public string SeriesName
    {
        get { return seriesName; }
        set { seriesName = value; }
    }

    /// <summary>
    /// Series and hand are written only into a poker tournament history filter, before the base
    /// class fills in its own fields; any other filter type passes through to the base unchanged.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        if (baseFilter is TPokerTournamentHistoryFilter filter)
        {
            filter.seriesName = TLConverter.PrepareString(seriesName);
            filter.hand = Hand;
        }
        return base.InitFilter(baseFilter);
    }
}
