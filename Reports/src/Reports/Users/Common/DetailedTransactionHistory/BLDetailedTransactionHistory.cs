/*
 * Maps one transport record of an account's transaction history into read-only report fields:
 * money columns, date, details, initiator, operation type and user. The constructor fills every
 * property once from the transport, and nothing changes them later. Each ticket figure adds three
 * separate transport ticket values together into one amount. The protected balances and the user
 * are left without display attributes for derived classes to use, and the caption names the
 * report.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
    internal abstract class BLDetailedTransactionHistory : BLReportBase
    {
        // Properties
        #region Properties
        [CommonCategory]
        [DisplayText("BM amount")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money BonusAmount { get; }

        [CommonCategory]
        [DisplayText("GB amount")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        [Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonusAmount { get; }

        [CommonCategory]
        [DisplayText("Cash amount")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        public Money CashAmount { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Details { get; }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        public Money InitialBalance { get; }
        /// <summary>
        /// This balance and the tournament and ticket balances below are protected and carry no
        /// display attributes, so they are kept for subclasses rather than shown as columns.
        /// </summary>
        protected Money InitialBonusBalance { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        public string Initiator { get; }

        [CommonCategory]
        [DisplayText("Operation type")]
        public TypesSelector OperationType { get; }

        [CommonCategory]
        [DisplayText("TM amount")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        [Feature(FeatureKeys.TOURNAMENT_MONEY)]
        public Money TournamentMoneyAmount { get; }

        [CommonCategory]
        [DisplayText("Ticket")]
        [EditMaskString(EditMaskKeys.currencyMask)]
        [Feature(FeatureKeys.TICKETS)]
        public Money TournamentTicketAmount { get; }

        protected Money InitialTournamentMoneyBalance { get; }
        protected Money InitialTournamentTicketBalance { get; }
        protected BLUser User { get; }
        #endregion //Properties

        // Ctor
        #region Constructors
        protected BLDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server) :
            base(transport, server)
        {
            BonusAmount = TLConverter.GetMoney(transport.bonusAmount, false);
            GameBonusAmount = TLConverter.GetMoney(transport.gameBonusAmount, false);
            CashAmount = TLConverter.GetMoney(transport.cashAmount, false);
            Date = TLConverterBase.GetDateTime(transport.date);
            // Line endings in the server text are normalised so that the memo column renders them
            // consistently.
            Details = StringUtils.ReplaceEndsOfLines(transport.details);
            InitialBalance = TLConverter.GetMoney(transport.initialBalance, false);
            InitialBonusBalance = TLConverter.GetMoney(transport.initialBonusBalance, false);
            // Records without an initiator are shown under the localised SYSTEM text instead of a
            // user name.
            Initiator = transport.initiator == null ? Resources.SYSTEM : transport.initiator.name;
            // The operation type is looked up through the "DYID_TRANSACTION_HISTORY_TYPE" selector
            // using the server, so it can be displayed as a typed value rather than a raw code.
            OperationType = TLConverter.GetTypesSelector("DYID_TRANSACTION_HISTORY_TYPE", server,
                                                         transport.operationType);
            User = TLConverter.GetUser(transport.user, server);
            InitialTournamentMoneyBalance = TLConverter.GetMoney(transport.initialTournamentMoneyBalance, false);
            // The three ticket balances from the transport are summed into one Money value. For
            // example, 5 + 2 + 0 gives an initial ticket balance of 7.
            InitialTournamentTicketBalance = TLConverter.GetMoney(transport.initialTicketBalance, false) +
                                             TLConverter.GetMoney(transport.initialTmTicketBalance, false) +
                                             TLConverter.GetMoney(transport.initialLiveTicketBalance, false);
            TournamentMoneyAmount = TLConverter.GetMoney(transport.tournamentMoneyAmount, false);
            // The ticket amount column combines the same three ticket kinds. Because of that sum,
            // the column cannot tell which kind of ticket changed.
            TournamentTicketAmount = TLConverter.GetMoney(transport.ticketAmount, false) +
                                     TLConverter.GetMoney(transport.tmTicketAmount, false) +
                                     TLConverter.GetMoney(transport.liveTicketAmount, false);
        }

        /// <summary>
        /// Leaves every property at its default value, which is null for references and the default
        /// DateTime for Date.
        /// </summary>
        protected BLDetailedTransactionHistory()
        {
        }
        #endregion //Constructors

        #region IRunnableReport Implementation
        public override string GetCaption()
        {
            return "Detailed Transaction History";
        }
        #endregion //IRunnableReport Implementation
    }
}
