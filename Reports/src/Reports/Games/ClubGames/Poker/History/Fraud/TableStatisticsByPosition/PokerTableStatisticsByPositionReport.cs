/*
 * Report row for poker table statistics split by player position. It reuses
 * PokerGameStatisticsReport for all statistics and adds only the position, which it reads from the
 * transport through a selector over DYID_PLAYER_POSITION, the same dictionary the filter uses.
 * PlayerPositionId exposes the ID of the selected entry, and the column order places Position
 * right after the player columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;

[ClassVersion("1.1")]
internal class PokerTableStatisticsByPositionReport : PokerGameStatisticsReport
{
    protected PokerTableStatisticsByPositionReport(TPokerTableStatisticsByPosition transport, IServer server)
        : base(transport, server)
    {
        PlayerPosition = TLConverter.GetTypesSelector("DYID_PLAYER_POSITION", server, transport.playerPosition);
    }

    /// <summary>
    /// This constructor leaves PlayerPosition null, and PlayerPositionId dereferences it, so only
    /// rows built from a transport can supply a position ID.
    /// </summary>
    protected PokerTableStatisticsByPositionReport() { }

    [CommonCategory]
    [DisplayText("Position")]
    public TypesSelector PlayerPosition { get; }

    public BLBaseGUID PlayerPositionId => PlayerPosition.Selected;

    public override string GetCaption()
    {
        return "Table statistics by position";
    }

    /// <summary>
    /// This column list differs from the filter's: AmountWon, HandsWon, HandsWonPercent and
    /// CbetFlop appear here, while the filter has Net and Cbet.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(PlayerLoginLink),
            nameof(PlayerNickname),
            nameof(PlayerPosition),
            nameof(Game),
            nameof(Stakes),
            nameof(Currency),
            nameof(Seats),
            nameof(Hands),
            nameof(AmountWon),
            nameof(Bb100),
            nameof(HandsWon),
            nameof(HandsWonPercent),
            nameof(Vpip),
            nameof(Pfr),
            nameof(ThreeBetPf),
            nameof(AttSteal),
            nameof(FoldSteal),
            nameof(StealFromCo),
            nameof(StealFromBtn),
            nameof(SbFoldSteal),
            nameof(BbFoldSteal),
            nameof(BtnFold3Bet),
            nameof(FoldPfAfterR),
            nameof(CbetFlop),
            nameof(RaiseFcBet),
            nameof(Call3Bet),
            nameof(Fold3Bet),
            nameof(Fold4Bet),
            nameof(Fold5Bet),
            nameof(FoldPostF),
            nameof(CallPostF),
            nameof(RaisePostF),
            nameof(TotalAf),
            nameof(WentToSd),
            nameof(WonAtSd)
        };
    }
}
