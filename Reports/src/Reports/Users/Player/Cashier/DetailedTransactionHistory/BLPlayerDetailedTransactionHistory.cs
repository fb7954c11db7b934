/*
 * Builds one row of a player's detailed transaction history on top of the shared base row. It adds
 * an operation id, the player's login and a single text cell that summarises the opening balances.
 * The constructor reads balances already loaded by the base constructor and asks the feature
 * manager, per server, which extra balance kinds to show. It then appends each of those balances
 * to the text. GetOrderProperties fixes the column order by property name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory
{
    /// <summary>
    /// Класс для детализированной истории транзакций.
    /// </summary>
    [ClassVersion("1.6")]
    internal class BLPlayerDetailedTransactionHistory : BLDetailedTransactionHistory
    {
        #region Поля

        #endregion

        #region Свойства
        /// <summary>
        /// Идентификатор операции
        /// </summary>
        [CommonCategory]
        [DisplayText("Operation ID")]
        public string OperationId
        {
            get
            {
                // Guid is inherited from the base row, and the helper turns it into the short form
                // used for display.
                return BLHelper.GuidToShortString(Guid);
            }
        }

        /// <summary>
        /// Логин пользователя
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string UserLogin
        {
            get
            {
                // The login comes from the inherited User through the user helper.
                return UserHelper.GetLogin(User);
            }
        }

        /// <summary>
        /// Assigned only in the constructor, so it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        [CommonCategory]
        [DisplayText("Initial balance")]
        [MemoString]
        public string InitialBalanceBonus { get; }

        /// <see cref="BLArgBase.UserReportNameList"/>
        public override string[] GetOrderProperties()
        {
            // These strings match property names such as OperationId and UserLogin, so renaming a
            // property means changing its entry here too.
            return new string[]
            {
                "OperationId", "Initiator", "Date", "UserLogin", "OperationType", "InitialBalanceBonus", "CashAmount", "BonusAmount", "GameBonusAmount", "TournamentMoneyAmount", "TournamentTicketAmount", "Details"
            };
        }
        #endregion

        #region Методы
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="transport">Транспортный объект</param>
        /// <param name="server">Сервер</param>
        protected BLPlayerDetailedTransactionHistory(TDetailedTransactionHistory transport, IServer server) : base(transport, server)
        {
            // The cash part is the total opening balance minus its bonus part; for example, 100 in
            // total with 30 bonus gives 70 cash.
            Money initialCashBalance = InitialBalance - InitialBonusBalance;
            var serverFormat = SessionDataCache.Instance.GetServerFormatProvider(server);
            
            // Each flag is checked against this server, so the same transaction can render
            // differently on servers with different features enabled.
            var bonusMoney = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.BONUS_MONEY), server);
            var gameBonus = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.GAME_BONUS), server);
            var tourneyMoney = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TOURNAMENT_MONEY), server);
            var gameTicket = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TICKETS), server);
            // The property is still null here, and concatenating null with a string yields just
            // the string, so this starts the text as "total (cash". With 100 and 70 that gives
            // "100 (70", formatted with the server's format provider.
            InitialBalanceBonus = InitialBalanceBonus + string.Format(serverFormat, "{0} ({1}", InitialBalance, initialCashBalance);
            // With bonus money the bracket closes after the bonus part, as in "100 (70 + 30)";
            // without it the text is "100 (70)".
            if (bonusMoney)
            {
                InitialBalanceBonus = InitialBalanceBonus + string.Format(serverFormat, " + {0})", InitialBonusBalance);
            }
            else
            {
                InitialBalanceBonus = InitialBalanceBonus + ")";
            }
            if (gameBonus)
            {
                // The game bonus balance is read straight from the transport object rather than
                // from a base property.
                Money gameBonusBalance = TLConverter.GetMoney(transport.initialGameBonusBalance);
                // Each enabled extra balance is appended after " ," in the fixed order game bonus,
                // tournament money, tournament tickets, for example "100 (70 + 30) ,5".
                InitialBalanceBonus = InitialBalanceBonus + string.Format(serverFormat, " ,{0}", gameBonusBalance);
            }
            if (tourneyMoney)
            {
                InitialBalanceBonus = InitialBalanceBonus + string.Format(serverFormat, " ,{0}", InitialTournamentMoneyBalance);
            }
            if (gameTicket)
            {
                InitialBalanceBonus = InitialBalanceBonus + string.Format(serverFormat, " ,{0}", InitialTournamentTicketBalance);
            }
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        protected BLPlayerDetailedTransactionHistory() { }
        #endregion
    }
}
