/*
 * Base filter for table statistics by position that adds a position selector backed by
 * DYID_PLAYER_POSITION and writes the selected positions into the transport filter. GetTransport
 * creates the position-specific transport type and passes it through the InitFilter chain, whose
 * cast needs exactly that type.
 */
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;

internal abstract class BasePokerTableStatisticsByPositionReportFilter : BasePokerGameStatisticsTableReportFilter
{
    [DictionarySelector("DYID_PLAYER_POSITION")]
    private ListSelector playerPosition;

    [FilterCategory]
    [DisplayText("Position")]
    public ListSelector PlayerPosition
    {
        get { return playerPosition; }
        set { playerPosition = value; }
    }

    protected BasePokerTableStatisticsByPositionReportFilter() { }

    protected BasePokerTableStatisticsByPositionReportFilter(IServer server)
        : base(server) { }

    protected BasePokerTableStatisticsByPositionReportFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx) { }

    /// <summary>
    /// Positions are written first, and then the base class fills its own fields. A filter of any
    /// other transport type fails the cast here.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        ((TPokerTableStatisticsByPositionFilter)baseFilter).playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);

        return base.InitFilter(baseFilter);
    }

    public override object GetTransport()
    {
        var filter = new TPokerTableStatisticsByPositionFilter();

        return InitFilter(filter);
    }
}
