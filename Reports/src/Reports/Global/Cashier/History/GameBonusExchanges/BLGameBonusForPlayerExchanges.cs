/*
 * One row of the game bonus exchanges report, built from a TGameBonusExchange transport. The
 * constructor converts each transport field once into a display value. It resolves the initiator,
 * player, currency and operation type names through TLConverter, the session data and the server.
 * Most properties have private setters, so rows are fixed once built. GetCaption gives the report
 * title and GetOrderProperties the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Resource = Com.Torsatra.ServiceManager.Reports.Properties.Resources;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    [Serializable]
    [ClassVersion("1.0")]
    class BLGameBonusForPlayerExchanges : BLReportBase
    {
        protected BLGameBonusForPlayerExchanges(TGameBonusExchange transport, IServer server)
            : base(transport, server)
        {
            // The id is kept as a short string and also wrapped in a LinkValue for the GameBonusId
            // column, which has the GO_TO_GAME_BONUSES link button.
            GameBonusIdString = TLConverterBase.GetBaseGUID(transport.gameBonusId).ToShortString();
            GameBonusId = new LinkValue(GameBonusIdString, true);
            Date = TLConverterBase.GetDateTime(transport.date);
            // A null initiator is shown as the SYSTEM resource text; otherwise the resolved
            // initiator's Name is used.
            Initiator = transport.initiator == null ? Resource.SYSTEM : TLConverter.GetInitiator(transport.initiator).Name;
            Amount = TLConverter.GetMoney(transport.amount, false);
            // This line depends on Amount, so it must stay after the line that sets it. The
            // currency code is looked up in the session data by the amount's pocket and wallet.
            Currency = base.SessionData.GetPocketWalletCurrencyCode(Amount.Pocket, Amount.Wallet);
            var player = TLConverter.GetPlayer(transport.player, server);
            Player = player.Account;
            // Turns the raw key into text through the DYID_GAME_BONUS_EXCHANGE_TYPE dictionary,
            // the same one that feeds the filter's operation type selector.
            OperationType = TLConverter.GetDictionaryValueByKey("DYID_GAME_BONUS_EXCHANGE_TYPE", transport.operationType, server);
            Comment = transport.comment;
        }

        protected BLGameBonusForPlayerExchanges()
        {
        }

        [CommonCategory]
        [DisplayText("Game bonus ID")]
        [ShowLinkButton("GO_TO_GAME_BONUSES")]
        public LinkValue GameBonusId
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Currency")]
        public string Currency
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Amount")]
        public Money Amount
        {
            get;
            private set;
        }

        [CommonCategory]
        [DisplayText("Operation type")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public string OperationType
        {
            get;
            set;
        }

        [CommonCategory]
        [DisplayText("Comment")]
        [Feature(FeatureKeys.GAME_BONUS_RECOVERING)]
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Plain short-form id with no DisplayText, and it is absent from GetOrderProperties. It
        /// keeps the same text that the GameBonusId link wraps.
        /// </summary>
        public string GameBonusIdString
        {
            get;
            private set;
        }

        public override string GetCaption()
        {
            return "Game bonus exchanges";
        }

        public override string[] GetOrderProperties()
        {
            return new string[] {
                "GameBonusId", "Date", "Initiator", "Player", 
                "OperationType", "Currency", "Amount", "Comment", 
                };
        }
    }
}
