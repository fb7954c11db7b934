/*
 * Report row for a cashout request that comes from either a player transport or an agent
 * transport. Each constructor sets User and a different subset of flags, and anything it does not
 * set keeps its default. The display properties extend those of the abstract request.
 * GetOrderProperties fixes the column order, and ContextId resolves to the user's GUID only when
 * the user is of the player type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    [ClassVersion("2.14")]
    internal class BLPlayerCashoutRequest : BLAbstractCashoutRequest
    {
        protected BLPlayerCashoutRequest()
        {
        }

        /// <summary>
        /// The agent path sets only User and the blacklist flag. ShortId stays null,
        /// PlayerAttributes stays null, the money totals keep their defaults and the other flags
        /// stay false.
        /// </summary>
        protected BLPlayerCashoutRequest(TAgentCashoutRequest info, IServer server) : base(info, server)
        {
            User = TLConverter.GetPlayer(info.agent, server);
            PlayerSuspiciousByBlackList = info.blackList;
        }

        protected BLPlayerCashoutRequest(TPlayerCashoutRequest info, IServer server) : base(info, server)
        {
            User = TLConverter.GetPlayer(info.player, server);
            // The attributes come from the converted player object, not directly from the
            // transport.
            PlayerAttributes = User.Attributes;

            ShortId = User.ShortId;
            PlayerSuspicious = info.playerSuspicious;
            PlayerSuspiciousByBlackList = info.playerSuspiciousByBlackList;
            Network = info.network;
            // These transport flags are nullable; a missing value is shown as false.
            LargeTotalCashoutThresholdExceeded = info.largeTotalCashoutThresholdExceeded ?? false;
            PlayerTrusted = info.playerTrusted ?? false;

            TotalCashout = TLConverter.GetMoney(info.totalCashout);
            TaxAmount = TLConverter.GetMoney(info.taxAmount);
        }

        [CommonCategory][DisplayText("Short ID")]
        public int? ShortId
        {
            get;
        }

        [CommonCategory][DisplayText("Player"), ShowLinkButton]
        public UserExplorerLink PlayerAccount
        {
            get
            {
                // A new link is built on every read, so it always reflects the current User.
                return new UserExplorerLink(User, true);
            }
        }

        [CommonCategory, DisplayText("Cashout ID"), ShowLinkButton("Cashout ID")]
        public string CashoutID
        {
            get
            {
                // Guid comes from the base object and is shown in its short form.
                return Guid.ToShortString();
            }
        }

        [DescriptionText("Player suspicious")]
        [CommonCategory, DisplayText("Suspicious")]
        public bool PlayerSuspicious
        {
            get;
        }

        [CommonCategory][DisplayText("Black list")][Feature(FeatureKeys.BLACK_LIST)]
        public bool PlayerSuspiciousByBlackList
        {
            get;
        }

        [CommonCategory, DisplayText("Face"), Feature(FeatureKeys.FACES_ADMINS)]
        public string Network
        {
            get;
        }

        [CommonCategory, DisplayText("Total withdrawals"), EditMaskString(EditMaskKeys.F)]
        public Money TotalCashout
        {
            get;
        }

        [CommonCategory, DisplayText("Trusted")]
        public bool PlayerTrusted
        {
            get;
        }

        [CommonCategory, DisplayText("Tax"), Feature(FeatureKeys.CASHOUT_TAX)]
        public Money TaxAmount
        {
            get;
        }

        [CommonCategory, DisplayText("Player attribute")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes
        {
            get;
        }

        public override BLGUID ContextId
        {
            get { return PlayerGUID; }
        }
        
        public BLGUID PlayerGUID
        {
            get
            {
                // Any user type other than Constants.UserTypes.Player yields null, which in turn
                // makes ContextId null.
                if (!User.UserType.Equals(Constants.UserTypes.Player))
                {
                    return null;
                }

                return User.Guid;
            }
        }

        public BLPlayer User
        {
            get;
        }

        public bool LargeTotalCashoutThresholdExceeded  { get; }

        public override string GetCaption()
        {
            // The caption depends on User.Name, so User must be set, which both constructors do.
            return "Cashout request from " + User.Name;
        }

        /// <summary>
        /// Names the PlayerAccount property, which is the player link defined above.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "PlayerAccount"; }
        }

        /// <summary>
        /// This list sets the column order; for example, TaxAmount sits between PaidAmount and
        /// CanceledAmount. PlayerGUID, User and LargeTotalCashoutThresholdExceeded are not
        /// included.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { nameof(ShortId), nameof(PlayerAccount), nameof(Network), nameof(DateCashout), nameof(Amount),
                nameof(Status), nameof(PlayerAttributes), nameof(PendingAmount), nameof(PaidAmount), nameof(TaxAmount),
                nameof(CanceledAmount), nameof(CashoutID), nameof(Initiator), nameof(PlayerRegDate), nameof(PlayerSuspicious),
                nameof(PlayerSuspiciousByBlackList), nameof(CashoutDetails), nameof(PreferredPM), nameof(UserComment),
                nameof(CommentToUser), nameof(AdminComment), nameof(TotalCashout), nameof(PlayerTrusted)};
        }
    }
}
