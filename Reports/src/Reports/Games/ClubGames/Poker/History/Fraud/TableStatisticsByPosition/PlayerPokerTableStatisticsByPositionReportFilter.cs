/*
 * Player-scoped variant of the position filter. It takes a player ID list through IGUIDListFilter,
 * sends that list as the transport's players, and fixes the order of the filter fields. Its
 * InitFilter runs before the base versions, so the players are set first, then the positions, then
 * the base fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;

[Serializable]
[ClassVersion("1.1")]
[Paging]
internal class PlayerPokerTableStatisticsByPositionReportFilter : BasePokerTableStatisticsByPositionReportFilter, IGUIDListFilter
{
    /// <summary>
    /// The player IDs are excluded from serialization, so a deserialized filter has null playerIds
    /// until Ids is assigned again.
    /// </summary>
    [NonSerialized]
    private BLGUIDList playerIds;

    public PlayerPokerTableStatisticsByPositionReportFilter(IServer server)
        : base(server) { }

    protected PlayerPokerTableStatisticsByPositionReportFilter(SerializationInfo si, StreamingContext ctx)
        : base(si, ctx) { }

    protected PlayerPokerTableStatisticsByPositionReportFilter() { }

    /// <summary>
    /// Because this is an explicit interface implementation, Ids can be reached only through an
    /// IGUIDListFilter reference.
    /// </summary>
    BLGUIDList IGUIDListFilter.Ids
    {
        set { playerIds = value; }
        get { return playerIds; }
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
        ((TPokerTableStatisticsByPositionFilter)baseFilter).players = TLConverter.PrepareGuidArray(playerIds);

        return base.InitFilter(baseFilter);
    }

    /// <summary>
    /// These names come from the base filter classes, and PlayerPosition is placed right after
    /// Seats.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new[]
        {
            nameof(Date),
            nameof(Games),
            nameof(HighStake),
            nameof(Wallets),
            nameof(Seats),
            nameof(PlayerPosition),
            nameof(Attributes),
            nameof(HandAttributes),
            nameof(Tags),
            nameof(Hands),
            nameof(Net),
            nameof(Bb100),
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
            nameof(Cbet),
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
