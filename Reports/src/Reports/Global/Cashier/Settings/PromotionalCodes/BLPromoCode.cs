/*
 * Client-side model of one promotional code. It is built either blank for a new code or from the
 * server's TPromoCode transport, and ConverToTransport turns it back into a transport. Its
 * properties carry display names for the properties window. The raw Status and Referrer fields are
 * hidden there and shown instead through the derived StatusName and ReferrerLogin. The limits
 * object is created in each constructor, and afterwards only its contents can change.
 */
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    internal class BLPromoCode : BLBaseLogicTransportable<TPromoCode>
    {
        #region Constructors

        /// <summary>
        /// Creates a new code with empty limits, the given usage types, and Active status taken
        /// from the session constants cached for this server. Name, referrer, rewards and alias
        /// settings stay unset.
        /// </summary>
        public BLPromoCode( IReadOnlyList<BLBaseGUID> usageTypes, IServer server )
        {
            Server = server;
            Limits = new BLPromoCodeLimits();
            UsageTypes = usageTypes;

            ServerConstants.BLTransactionPromoCodeStatus statusConstants =
                SessionDataCache.Instance[server].Constants.TransactionPromoCodeStatus;
            Status = statusConstants.Active;
        }

        /// <summary>
        /// Loads a code from a transport, converting each field. The referrer, limits and rewards
        /// conversions also need the server.
        /// </summary>
        public BLPromoCode( TPromoCode transport, IServer server ) :
            base( transport )
        {
            Server = server;
            Name = transport.name;
            Referrer = TLConverter.GetUser( transport.referrer, server );
            Limits = new BLPromoCodeLimits( transport.limits, server );
            ReferrerCampaignId = transport.referrerCampaignId.GetBaseGUID();
            BonusesSettings = BonusSettingsTransportConverter.GetSettings( transport.bonusesSettings, server );
            UsageTypes = transport.usageType.GetGUIDsList();
            Status = transport.status.GetBaseGUID();
            UsageNumber = transport.usageNumber;
            ActiveAliases = transport.activeAliases;
            AliasPrefix = transport.aliasPrefix;
            UseViaAlias = transport.useViaAlias;
            UsedAliases = transport.usedAliases;
        }

        #endregion

        #region Properties

        [DisplayText("Promotional code")]
        public string Name { get; set; }
        [DisplayText("Referrer campaign")]
        public BLBaseGUID ReferrerCampaignId { get; set; }
        [DisplayText("Reward")]
        public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }
        [DisplayText("Limits")]
        public BLPromoCodeLimits Limits { get; }
        [DisplayText("Usage type")]
        public IReadOnlyList<BLBaseGUID> UsageTypes { get; set; }
        [Browsable(false)]
        public BLBaseGUID Status { get; set; }
        /// <summary>
        /// Rebuilt on every read from the status dictionary and the current Status, so changing
        /// Status changes the name shown.
        /// </summary>
        [DisplayText("Status")]
        public TypesSelector StatusName => TLConverter.GetTypesSelector("DYID_TRANSACTION_PROMOCODE_STATUS", Server, Status);
        [Browsable(false)]
        public BLUser Referrer { get; set; }
        /// <summary>
        /// Null when the code has no referrer.
        /// </summary>
        [DisplayText("Referrer")]
        public string ReferrerLogin => Referrer?.Name;
        /// <summary>
        /// Like UsedAliases, this is set only from the transport and has no setter.
        /// </summary>
        [DisplayText("Usage number")]
        public long UsageNumber { get; }
        [DisplayText("Active aliases")]
        public int ActiveAliases { get; set; }
        [DisplayText("Alias prefix")]
        public string AliasPrefix { get; set; }
        [DisplayText("Use via alias")]
        public bool UseViaAlias { get; set; }
        [DisplayText("Used aliases")]
        public int UsedAliases { get;}

        #endregion

        /// <summary>
        /// The code's name, the title of the window that shows it.
        /// </summary>
        public override string ToString() => Name;

        #region Overrides of BLBaseLogicTransportable<TPromoCode>

        /// <summary>
        /// Builds the transport from the current property values. UsageNumber and UsedAliases are
        /// not written. Limits converts itself through its own CreateTransport.
        /// </summary>
        protected override TPromoCode ConverToTransport()
        {
            var transport = new TPromoCode
            {
                limits = Limits.CreateTransport(),
                name = Name,
                referrer = TLConverter.PrepareUser(Referrer),
                bonusesSettings = BonusSettingsTransportConverter.PrepareSettings( BonusesSettings ),
                usageType = TLConverter.PrepareGuidArray( UsageTypes ),
                status = TLConverter.PrepareGuid( Status ),
                referrerCampaignId = TLConverter.PrepareGuid( ReferrerCampaignId ),
                activeAliases = ActiveAliases,
                aliasPrefix = AliasPrefix,
                useViaAlias = UseViaAlias
            };
            return transport;
        }

        #endregion
    }
}
