using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// A promotional code with its limits and bonus settings, converted to and from TPromoCode.
    /// </summary>
    internal class BLPromoCode : BLBaseLogicTransportable<TPromoCode>
    {
        #region Constructors

        /// <summary>
        /// A new code always starts as Active and its limits start empty.
        /// </summary>
        public BLPromoCode( IReadOnlyList<BLBaseGUID> usageTypes, IServer server )
        {
            Limits = new BLPromoCodeLimits();
            UsageTypes = usageTypes;

            ServerConstants.BLTransactionPromoCodeStatus statusConstants =
                SessionDataCache.Instance[server].Constants.TransactionPromoCodeStatus;
            // The status constants are cached per server, so the server must already have session
            // data loaded.
            Status = statusConstants.Active;
        }

        public BLPromoCode( TPromoCode transport, IServer server ) :
            base( transport )
        {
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

        public string Name { get; set; }
        public BLBaseGUID ReferrerCampaignId { get; set; }
        public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }
        /// <summary>
        /// Limits is read-only; callers edit the instance it holds, so it is never null.
        /// </summary>
        public BLPromoCodeLimits Limits { get; }
        public IReadOnlyList<BLBaseGUID> UsageTypes { get; set; }
        public BLBaseGUID Status { get; set; }
        public BLUser Referrer { get; set; }
        /// <summary>
        /// UsageNumber and UsedAliases are counters owned by the server. They are read in but never
        /// written back by ConverToTransport.
        /// </summary>
        public long UsageNumber { get; }
        public int ActiveAliases { get; set; }
        public string AliasPrefix { get; set; }
        public bool UseViaAlias { get; set; }
        public int UsedAliases { get;}

        #endregion

        #region Overrides of BLBaseLogicTransportable<TPromoCode>

        /// <summary>
        /// UsageNumber and UsedAliases are left out on purpose, because the server owns those
        /// counts.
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
