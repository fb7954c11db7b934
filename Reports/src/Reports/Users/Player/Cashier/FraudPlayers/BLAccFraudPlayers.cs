/*
 * Builds one row of a fraud-monitoring report for a single player. The row covers opening debt,
 * casino losses, compensations and closing debt for the period, each split into a cash part and a
 * bonus-money part. The constructor converts every value once from the transport object into
 * readonly fields, and the properties only return them. Splitter properties add empty separator
 * columns, which GetOrderProperties places between the four groups. DefaultExplorer points at the
 * player link column.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.FraudPlayers
{
    /// <summary>
    /// Информация по игроку (Фрод-мониторинг)
    /// </summary>
    [Serializable]
    [ClassVersion("1.4")]
    internal class BLAccFraudPlayers : BLReportBase
    {
        #region Поля

        /// <summary>
        /// Resolved through the server in the constructor; PlayerAccount checks it for null before
        /// building a link.
        /// </summary>
        private readonly BLPlayer player;
        /// <summary>
        /// The eight Money fields come in cash and bonus pairs and are set only in the constructor.
        /// </summary>
        private readonly Money openingDebtCash;
        private readonly Money openingDebtBonus;
        private readonly Money casinoLossesForPeriodCash;
        private readonly Money casinoLossesForPeriodBonus;
        private readonly Money compensationsForPeriodCash;
        private readonly Money compensationsForPeriodBonus;
        private readonly Money closingDebtCash;
        private readonly Money closingDebtBonus;
        
        #endregion

        #region Свойства

        /// <summary>
        /// Always an empty string. SplitterField marks it as a separator, and its position in
        /// GetOrderProperties decides which groups it divides.
        /// </summary>
        [SplitterField]
        public string Splitter1
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The second separator, placed before the casino-loss pair.
        /// </summary>
        [SplitterField]
        public string Splitter2
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The third separator, placed before the compensation pair.
        /// </summary>
        [SplitterField]
        public string Splitter3
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The fourth separator, placed before the closing-debt pair.
        /// </summary>
        [SplitterField]
        public string Splitter4
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Игрок
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerAccount
        {
            get
            {
                // A new link object is made on each read, labelled with the player's IdentifyName;
                // with no player the cell is null.
                return player == null ? null : new PlayerExplorerLink(player, player.IdentifyName);
            }
        }

        /// <summary>
        /// The cash columns carry no Feature attribute, unlike their bonus-money partners.
        /// </summary>
        [CommonCategory]
        [DisplayText("Opening debt\n(Cash)")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money OpeningDebtCash
        {
            get
            {
                return openingDebtCash;
            }
        }

        /// <summary>
        /// The Feature attribute ties this bonus-money column to BONUS_MONEY, as on the other three
        /// bonus columns.
        /// </summary>
        [CommonCategory]
        [DisplayText("Opening debt\n(BM)")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money OpeningDebtBonus
        {
            get
            {
                return openingDebtBonus;
            }
        }

        [CommonCategory]
        [DisplayText("Casino losses for the period\n(Cash)")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money CasinoLossesForPeriodCash
        {
            get
            {
                return casinoLossesForPeriodCash;
            }
        }

        [CommonCategory]
        [DisplayText("Casino losses for the period\n(BM)")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money CasinoLossesForPeriodBonus
        {
            get
            {
                return casinoLossesForPeriodBonus;
            }
        }

        [CommonCategory]
        [DisplayText("Compensations for the period\n(Cash)")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money CompensationsForPeriodCash
        {
            get
            {
                return compensationsForPeriodCash;
            }
        }

        [CommonCategory]
        [DisplayText("Compensations for the period\n(BM)")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money CompensationsForPeriodBonus
        {
            get
            {
                return compensationsForPeriodBonus;
            }
        }

        [CommonCategory]
        [DisplayText("Closing debt\n(Cash)")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money ClosingDebtCash
        {
            get
            {
                return closingDebtCash;
            }
        }

        [CommonCategory]
        [DisplayText("Closing debt\n(BM)")]
        [EditMaskString(EditMaskKeys.Money)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money ClosingDebtBonus
        {
            get
            {
                return closingDebtBonus;
            }
        }

        /// <see cref="BLArgBase.GetCaption"/>
        public override string GetCaption()
        {
            // A fixed caption that does not depend on the row's data.
            return "Fraud Player";
        }

        /// <see cref="BLArgBase.DefaultExplorer"/>
        public override string DefaultExplorer
        {
            // Must equal the player link property's name, so renaming PlayerAccount without
            // changing this string breaks the match.
            get
            {
                return "PlayerAccount";
            }
        }

        /// <see cref="BLArgBase.UserReportNameList"/>
        public override string[] GetOrderProperties()
        {
            // The player column comes first, then four groups (opening debt, losses,
            // compensations, closing debt), each preceded by its splitter. The names are matched
            // as strings, so they must track the property names.
            return new string[]
            {
                "PlayerAccount",
                "Splitter1",
                "OpeningDebtCash",
                "OpeningDebtBonus",

                "Splitter2",
                "CasinoLossesForPeriodCash",
                "CasinoLossesForPeriodBonus",

                "Splitter3",
                "CompensationsForPeriodCash",
                "CompensationsForPeriodBonus",

                "Splitter4",
                "ClosingDebtCash",
                "ClosingDebtBonus",
            };
        }
        #endregion

        #region Методы

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fraudPlayers">Транспортный объект</param>
        /// <param name="server">Сервер</param>
        internal BLAccFraudPlayers(
            TAccFraudPlayers fraudPlayers,
            IServer server
            ) : base(fraudPlayers, server)
        {
            // Only the player needs the server for conversion; each amount is converted on its own
            // from the transport field of the same name.
            player = TLConverter.GetPlayer(fraudPlayers.player, server);
            // Cash and bonus parts are converted separately, so each stays as the server sent it.
            openingDebtCash = TLConverter.GetMoney(fraudPlayers.openingDebtCash);
            openingDebtBonus = TLConverter.GetMoney(fraudPlayers.openingDebtBonus);
            casinoLossesForPeriodCash = TLConverter.GetMoney(fraudPlayers.casinoLossesForPeriodCash);
            casinoLossesForPeriodBonus = TLConverter.GetMoney(fraudPlayers.casinoLossesForPeriodBonus);
            compensationsForPeriodCash = TLConverter.GetMoney(fraudPlayers.compensationsForPeriodCash);
            compensationsForPeriodBonus = TLConverter.GetMoney(fraudPlayers.compensationsForPeriodBonus);
            closingDebtCash = TLConverter.GetMoney(fraudPlayers.closingDebtCash);
            closingDebtBonus = TLConverter.GetMoney(fraudPlayers.closingDebtBonus);
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        protected BLAccFraudPlayers() { }

        #endregion
    }
}
