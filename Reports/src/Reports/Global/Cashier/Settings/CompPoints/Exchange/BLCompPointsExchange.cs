/*
 * Builds one report row for a single comp points exchange from its transport record. The
 * constructor turns the transport fields into a Money amount for points, a Money amount for cash,
 * a date, a type selector backed by the exchange type dictionary, and a resolved user. Face and
 * ShortId are copied from that user. The properties carry display attributes for the report grid.
 * GetOrderProperties and DefaultExplorer refer to properties by name string, so renaming a
 * property means updating those strings too.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using TLogicLayer = Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange
{
    [ClassVersion("1.4")]
    internal class BLCompPointsExchange : BLReportBase
    {
        private readonly Money compPoints;
        private readonly Money cash;
        private readonly DateTime date;

        private readonly TypesSelector exchangeType;
        private readonly BLUser player;

        protected BLCompPointsExchange(
            TLogicLayer.TCompPointsExchange transport,
            IServer server)
            : base(transport, server)
        {
            // Comp points and cash are converted differently: only the cash amount is read with
            // the wallet pocket constant.
            compPoints = transport.compPoints.GetMoney(false);
            cash = transport.cash.GetMoney(Constants.WalletPocket, false);
            date = transport.date.GetDateTime();
            exchangeType = TLConverter.GetTypesSelector("DYID_COMP_POINTS_EXCHANGE_TYPE", server, transport.exchangeType);
            player = transport.user.GetUser(server);

            // Face and ShortId are get-only, so they can be set only in a constructor. They keep
            // the user's values as resolved here, and the parameterless constructor leaves them
            // null.
            Face = player.Face;
            ShortId = player.ShortId;
        }

        /// <summary>
        /// Leaves every field at its default: null references and a default DateTime.
        /// </summary>
        protected BLCompPointsExchange()
        {
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink PlayerNickName => new UserExplorerLink(player, true);

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector ExchangeType
        {
            get
            {
                return exchangeType;
            }
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get
            {
                return date;
            }
        }

        [CommonCategory]
        [DisplayText("Comp points")]
        public Money Comppoints
        {
            get
            {
                return compPoints;
            }
        }

        [CommonCategory]
        [DisplayText("Amount")]
        public Money Cash
        {
            get
            {
                return cash;
            }
        }

        [CommonCategory]
        [DisplayText("Exchange ID")]
        public string ExchangeID => BLHelper.GuidToShortString(this.Guid);

        public override string GetCaption()
        {
            return "Player Comp Points Exchange";
        }

        public override string DefaultExplorer
        {
            get { return "PlayerNickName"; }
        }

        public override string[] GetOrderProperties()
        {
            // Each string must match a property name exactly. The same names appear in a different
            // order and subset in the player variant.
            return new string[] {
				"Face",
                "ExchangeID",
                "ShortId",
                "PlayerNickName",
                "ExchangeType",
                "Date",
                "Comppoints",
                "Cash"
			};
        }
    }
}
