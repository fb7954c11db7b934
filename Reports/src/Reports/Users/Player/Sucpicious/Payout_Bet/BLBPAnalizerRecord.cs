/*
 * Holds one row of the bets/payouts analysis report, built from a TBPAnalizerRecord transport. The
 * constructor converts the money amounts, the ratio and the player through TLConverter once. The
 * read-only properties then expose these stored values for display, in the column order
 * GetOrderProperties gives.
 */
#region

using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet;

[Serializable]
[ClassVersion("1.1")]
internal class BLBPAnalizerRecord : BLReportBase
{
    private readonly Money            bets;
    private readonly string           game;
    private readonly long             gamesCount;
    private readonly Money            payouts;
    /// <summary>
    /// The payouts-to-bets ratio is taken from the transport as it comes; it is not recomputed here
    /// from bets and payouts.
    /// </summary>
    private readonly decimal          payoutsDivBets;
    /// <summary>
    /// Only its IdentifyName is shown, through PlayerName.
    /// </summary>
    private readonly BLPlayer         player;

    protected BLBPAnalizerRecord(TBPAnalizerRecord record, IServer? server) :
        base(server)
    {
        bets = TLConverter.GetMoney(record.bets);
        game = record.game;
        gamesCount = record.gamesCount;
        payouts        = TLConverter.GetMoney(record.payouts);
        payoutsDivBets = TLConverter.GetDecimal(record.payoutsDivBets);
        player = TLConverter.GetPlayer(record.player, server);
    }

    /// <summary>
    /// Leaves every field at its default, so player is null on an instance made this way.
    /// </summary>
    protected BLBPAnalizerRecord()
    {
    }

    [CommonCategory]
    [DisplayText("Bets")]
    [EditMaskString(EditMaskKeys.Money)]
    public Money Bets => bets;

    [CommonCategory]
    [DisplayText("Game")]
    public string Game => game;

    [CommonCategory]
    [DisplayText("Payouts")]
    [EditMaskString(EditMaskKeys.Money)]
    public Money Payouts => payouts;

    [CommonCategory]
    [DisplayText("Payouts/Bets")]
    [EditMaskString(EditMaskKeys.Money)]
    public decimal PayoutsDivBets => payoutsDivBets;

    [CommonCategory]
    [DisplayText("Games count")]
    public long GamesCount => gamesCount;

    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerName => player.IdentifyName;

    public override string GetCaption()
    {
        return "Bets/payouts analizer";
    }
    
    public override string[] GetOrderProperties()
    {
        return new[]
               {
                   "PlayerName", "Game", "GamesCount", "Bets", "Payouts", "PayoutsDivBets"
               };
    }
}
