/*
 * Turns one casino game table's configuration and statistics, received from a server as a
 * transport object, into a read-only report row. The constructor converts the transport's money
 * and decimal fields, looks up the game definition in the session's games configuration, and
 * resolves the wallet's currency code. The attributes on the properties supply column captions,
 * categories and edit masks, and GetOrderProperties sets the column order by property name. Game
 * name, id and options come from the looked-up definition rather than from the transport.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games
{
    [ClassVersion("1.12")]
    internal class BLSlotGame : BLReportBase
    {
        private readonly int sessionsCount;
        private readonly global::Com.Torsatra.ServiceManager.Reports.Common.Games.BLBaseGame game;

        public BLSlotGame(TCasinoGameConfigAndStats transport, IServer server)
            : base(transport, server)
        {
            // The definition is keyed by the transport's game name; GameName, GameId and
            // GameOptions all read from this stored object later.
            game = this.SessionData.GamesConfig.CasinoGamesDictionary[transport.gameName];
            Caption = transport.tableName;
            Bet = transport.bet.GetMoney();
            GainLossAmount = transport.gainLossAmount.GetMoney();
            GameBank = transport.gameBank.GetMoney();
            RealPayoutPercent = transport.realPayoutPercent.GetDecimal();
            this.sessionsCount = transport.sessionsCount;
            Win = transport.win.GetMoney();
            JPWin = transport.jackpotWin.GetMoney();
            // When the transport does not use a payout percent, PayoutPercent stays null and the
            // column shows no value.
            if (transport.usePayoutPercent)
            {
                // The raw value is scaled by the PERCENTS constant and formatted with "n1", giving
                // one decimal digit and the current culture's separators.
                PayoutPercent = (transport.payoutPercent*ConversionConsts.PERCENTS).ToString("n1");
            }
            Wallet = TLConverterBase.GetBaseGUID(transport.wallet);
            CurrencyCode = SessionData.GetWalletCurrencyCode(Wallet);
            // A null or empty face is shown as "General"; any other value is passed through
            // PrepareString first.
            Face = String.IsNullOrEmpty(transport.face) ? "General" : transport.face.PrepareString();
        }

        /// <summary>
        /// Leaves game unset, so GameName, GameId and GameOptions can be read only on instances
        /// built by the transport constructor.
        /// </summary>
        protected BLSlotGame()
        {
        }

        [CommonCategory]
        [DisplayText("Bet")]
        [EditMaskString(EditMaskKeys.Money_7_to_2_non_requiered)]
        public Money Bet { get;}

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.Money_7_to_2_non_requiered)]
        public Money GainLossAmount { get;}

        [CommonCategory]
        [DisplayText("Game bank")]
        [EditMaskString(EditMaskKeys.Money_7_to_2_non_requiered)]
        [FeatureNot(FeatureKeys.CASINO_GAMES_NATURAL)]
        public Money GameBank { get;}

        [CommonCategory]
        [DisplayText("Game name")]
        public string Caption { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Payout %")]
        public string PayoutPercent { get; }

        [CommonCategory]
        [DisplayText("Real payout %")]
        [EditMaskString(EditMaskKeys.DecimalPercent2)]
        public decimal RealPayoutPercent { get; }
        [CommonCategory]
        [DisplayText("Sessions")]
        [ShowLinkButton("GO_TO_SESSION")]
        public LinkValue SessionsCount => new LinkValue(sessionsCount, sessionsCount != 0);

        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.Money_7_to_2_non_requiered)]
        public Money Win { get;}

        [CommonCategory]
        [DisplayText("JP win")]
        public Money JPWin { get;}

        [CommonCategory]
        [DisplayText("Currency")]
        [RowCurrencyColumn]
        public string CurrencyCode { get;}

        /// <summary>
        /// Has no display attributes, so it is not shown as a column; it is used for the currency
        /// lookup and by the parameters wizard helper.
        /// </summary>
        public BLBaseGUID Wallet { get; }

        public string GameName => game.Name;

        public BLBaseGUID GameId => game.Guid;

        public IReadOnlyList<BLBaseGUID> GameOptions => this.game.Options;

        public override string GetCaption()
        {
            return "Games List";
        }

        public override String[] GetOrderProperties()
        {
            // The entries must match property names exactly. Wallet, GameName, GameId and
            // GameOptions are left out of the column order.
            return
                new String[]
                    {
                        "Caption",
                        "Face",
                        "CurrencyCode",
                        "SessionsCount",
                        "PayoutPercent",
                        "GameBank",
                        "Bet",
                        "Win",
                        "JPWin",
                        "GainLossAmount",
                        "RealPayoutPercent"
                    };
        }
    }
}
