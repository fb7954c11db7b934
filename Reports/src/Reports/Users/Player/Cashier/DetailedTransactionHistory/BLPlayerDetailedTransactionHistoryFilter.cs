/*
 * Holds the input form of the player's detailed transaction history filter. Two private selector
 * fields back overridden properties of the shared base filter. Their attributes configure them:
 * one uses the transaction-history operation-type dictionary, the other a currency selector.
 * GetOrderProperties sets the order of the form's fields. The class is serializable, so it has a
 * serialization constructor chained to the base.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory
{
    /// <summary>
    /// Фильтр детализированной истории транзакций игрока
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLPlayerDetailedTransactionHistoryFilter : BLDetailedTransactionHistoryFilter
    {
        #region Поля

        /// <summary>
        /// Типы операций
        /// </summary>
        [OperationTypeSelector("DYID_TRANSACTION_HISTORY_TYPE", true )]
        private OperationTypesTreeMultiSelector operationTypes;

        /// <summary>
        /// Кошельки
        /// </summary>
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        #endregion

        #region Свойства

        /// <summary>
        /// A plain pass-through to the attributed field: the base declares the property and this
        /// class supplies its storage.
        /// </summary>
        public override OperationTypesTreeMultiSelector OperationTypes
        {
            get
            {
                // Returns whatever selector was last assigned; nothing here creates one.
                return operationTypes;
            }
            set
            {
                operationTypes = value;
            }
        }

        /// <summary>
        /// The same pass-through for the wallet selector, kept protected.
        /// </summary>
        protected override WalletGroupedMultiSelector WalletsInternal
        {
            get
            {
                // Returns the attributed field as it stands, with no conversion.
                return wallets;
            }

            set
            {
                wallets = value;
            }
        }

        /// <summary>
        /// Порядок следования поле в форме ввода
        /// </summary>
        /// <returns>Массив имен полей</returns>
        public override string[] GetOrderProperties()
        {
            // Names the form fields in display order. They are given as strings, so renaming a
            // property without changing its entry here loses the match. The list covers
            // identifiers, dates, amounts by balance kind, operation types and the two text masks.
            string[] strings = new string[]
            {
                "OperationId",
                "Date",
                "Wallets",
                "InitialBalance",
                "CashAmount",
                "BonusAmount",
                "GameBonusAmount",
                "TournamentMoneyAmount",
                "TournamentTicketAmount",
                "OperationTypes",
                "DetailsMask",
                "InitiatorMask",
            };

            // A new array is returned on each call, so callers may change it without affecting
            // later calls.
            return strings;
        }
        #endregion

        #region Методы

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        protected BLPlayerDetailedTransactionHistoryFilter() { }
        /// <summary>
        /// Конструктор 
        /// </summary>
        /// <param name="server">Сервер</param>
        protected BLPlayerDetailedTransactionHistoryFilter(IServer server) : base(server) { }

        /// <summary>
        /// Конструктор для сериализации
        /// </summary>
        /// <param name="si">Данные сериализации</param>
        /// <param name="ctx">Контекст сериализации</param>
        protected BLPlayerDetailedTransactionHistoryFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        #endregion
    }
}
