/*
 * Limits attached to a promotional code, shown as an expandable node in the properties window and
 * converted to and from the server's TPromoCodeLimits. The transport keeps each period limit as
 * three separate fields. GetUsageLimit folds them into one UsageLimitPerPeriod, and
 * CreateTransport splits them again. Both period limits are non-null after either constructor, and
 * their setters reject null, so CreateTransport can read their Max without checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Players.PlayersFilters.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class BLPromoCodeLimits : ITransportable<TPromoCodeLimits>
    {
        #region Properties

        [DisplayText("Allowed faces")]
        public IReadOnlyList<string> AllowedFaces { get; set; }
        [DisplayText("Expiration date")]
        public DateTime? ExpirationDate { get; set; }
        [DisplayText("Max usage number")]
        public long? MaxUsageNumber { get; set; }
        [DisplayText("Max usage number per user")]
        public long? MaxUsageNumberPerUser { get; set; }

        [DisplayText("Max usages per period")]
        public UsageLimitPerPeriod MaxUsagePerPeriod { get; private set; }

        [DisplayText("Max usages per user per period")]
        public UsageLimitPerPeriod MaxUsagePerUserPerPeriod { get; private set; }

        [DisplayText("Allowed payment systems")]
        public IReadOnlyList<BLBaseGUID> AllowedPaymentSystem { get; set; }
        [DisplayText("Min deposit amount")]
        public IReadOnlyList<CurrencyMoney> MinDepositAmount { get; set; }
        /// <summary>
        /// Get-only and set only in the transport constructor. It is null when the transport has no
        /// old players filter or when the default constructor is used.
        /// </summary>
        [DisplayText("Old players filter")]
        public PromoCodeLimitsOldPlayersFilter OldPlayersFilter { get; }
        [DisplayText("Players filter")]
        public BLBaseGUID PlayersFilterId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Used for a new code: only the faces list and the period limits are created. Payment
        /// systems, deposit amounts, the players filter and the expiration date stay null.
        /// </summary>
        public BLPromoCodeLimits()
        {
            AllowedFaces = new List<string>();
            MaxUsagePerPeriod = new UsageLimitPerPeriod();
            MaxUsagePerUserPerPeriod = new UsageLimitPerPeriod();
        }

        public BLPromoCodeLimits( TPromoCodeLimits limits, IServer server)
        {
            // A missing face list becomes an empty one, matching the default constructor.
            AllowedFaces = limits.allowedFaces?.ToList() ?? new List<string>();

            AllowedPaymentSystem = limits.allowedPaymentSystem.GetGUIDsList();

            // A missing expiration date leaves ExpirationDate null.
            if( limits.expirationDate.HasValue)
                ExpirationDate = limits.expirationDate.GetDateTime();

            MaxUsageNumber = limits.maxUsageNumber;
            MaxUsageNumberPerUser = limits.maxUsageNumberPerUser;

            MinDepositAmount = TLConverter.GetCurrencyMoneysArray( limits.minDepositAmount );

            OldPlayersFilter = limits.oldPlayersFilter is not null ?
                PromoCodeLimitsOldPlayersFilterTransportConverter.Create( limits.oldPlayersFilter, server ) : null;

            PlayersFilterId = limits.playersFilterId.GetBaseGUID();

            MaxUsagePerPeriod = GetUsageLimit( limits.maxUsagesPerPeriod, limits.usagesPeriodUnitCount, limits.usagesPeriodUnitType );

            MaxUsagePerUserPerPeriod = GetUsageLimit( limits.maxUsagesPerUserPerPeriod, limits.usagesPerUserPeriodUnitCount, limits.usagesPerUserPeriodUnitType );
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Null throws ArgumentNullException, so the period limit is never null when
        /// CreateTransport reads it.
        /// </summary>
        public void SetMaxUsagePerPeriod(UsageLimitPerPeriod value)
        {
            MaxUsagePerPeriod = value ?? throw new ArgumentNullException();
        }

        public void SetMaxUsagePerUserPerPeriod(UsageLimitPerPeriod value)
        {
            MaxUsagePerUserPerPeriod = value ?? throw new ArgumentNullException();
        }

        #endregion

        #region Implementation of ITransportable<TPromoCodeLimits>

        public TPromoCodeLimits CreateTransport()
        {
            // An empty or null face list is sent as null, the reverse of the constructor's mapping
            // of null to an empty list.
            var limits = new TPromoCodeLimits
            {
                allowedFaces = AllowedFaces != null && AllowedFaces.Any() ? AllowedFaces.ToArray() : null,
                allowedPaymentSystem = TLConverter.PrepareGuidArray(AllowedPaymentSystem),
                expirationDate = TLConverter.PrepareDateTime( ExpirationDate ?? new DateTime()),
                maxUsageNumber = MaxUsageNumber,
                maxUsageNumberPerUser = MaxUsageNumberPerUser,
                minDepositAmount = TLConverter.PrepareCurrencyMoneysArray( MinDepositAmount ),
                playersFilterId = TLConverter.PrepareGuid( PlayersFilterId),
            };

            // Period fields are sent only when a maximum is set. For example, Max 5 with UnitCount
            // 1 sends all three values, while a null Max leaves all three at their transport
            // defaults, whatever count and type are held.
            if ( MaxUsagePerPeriod.Max != null )
            {
                limits.maxUsagesPerPeriod = MaxUsagePerPeriod.Max;
                limits.usagesPeriodUnitCount = MaxUsagePerPeriod.UnitCount;
                limits.usagesPeriodUnitType = TLConverter.PrepareGuid( MaxUsagePerPeriod.UnitType );
            }

            if ( MaxUsagePerUserPerPeriod.Max != null )
            {
                limits.maxUsagesPerUserPerPeriod = MaxUsagePerUserPerPeriod.Max;
                limits.usagesPerUserPeriodUnitCount = MaxUsagePerUserPerPeriod.UnitCount;
                limits.usagesPerUserPeriodUnitType = TLConverter.PrepareGuid( MaxUsagePerUserPerPeriod.UnitType );
            }

            return limits;
        }

        #endregion

        /// <summary>
        /// Blank beside Limits in the properties window, which lists the limits below it.
        /// </summary>
        public override string ToString() => string.Empty;

        /// <summary>
        /// A null maximum yields an empty limit and drops the unit count and type. A limit read
        /// from a transport without a maximum therefore goes back out without those fields.
        /// </summary>
        private static UsageLimitPerPeriod GetUsageLimit( long? max, int unitCount, TGuid unitType )
        {
            return max == null ? new UsageLimitPerPeriod() : new UsageLimitPerPeriod
            {
                Max = max,
                UnitCount = unitCount,
                UnitType = unitType.GetBaseGUID()
            };
        }
    }
}
