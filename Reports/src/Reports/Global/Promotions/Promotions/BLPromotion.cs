/*
 * Holds one promotion's settings as business objects and converts them to and from the TPromotion
 * transport type. The protected constructor reads a transport and, with the given server, turns
 * its GUIDs, localized strings, currency amounts, bonus settings, schedule and user lists into
 * their business forms. ConverToTransport maps them back into a fresh TPromotion. Optional
 * collections are handled unevenly on the way out: deposit currency, referrers and allowed users
 * become empty arrays when null or empty, while allowed faces and the deposit sum are left unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;

internal class BLPromotion : BLBaseLogicTransportable<TPromotion>
{
    /// <summary>
    /// Only Names, Descriptions, Schedule and AllowedFaces start non-null here; every other list
    /// property stays null until assigned.
    /// </summary>
    public BLPromotion()
    {
        Names = new Dictionary<BLBaseGUID, string>();
        Descriptions = new Dictionary<BLBaseGUID, string>();
        Schedule = new BLPromotionSchedule();
        AllowedFaces = new List<string>();
    }

    /// <summary>
    /// The server is needed only to build bonus settings and BLUser objects; every other field is
    /// converted from the transport alone.
    /// </summary>
    protected BLPromotion(TPromotion transport, IServer server) : base(transport)
    {
        PromotionType = TLConverterBase.GetBaseGUID(transport.promotionType);

        // Without a transport deposit sum, DepositSum stays null, and ConverToTransport then
        // leaves depositSum unset.
        if (transport.depositSum != null) DepositSum = new(transport.depositSum);

        Names = TLConverter.GetLocalizedStrings(transport.names);
        Descriptions = TLConverter.GetLocalizedStrings(transport.descriptions);

        Priority = TLConverterBase.GetNoEmptyBaseGUID(transport.priority);

        MaxUsageNumber = transport.maxUsageNumber;
        BonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.bonusesSettings, server);
        Schedule = new BLPromotionSchedule(transport.schedule);
        // Unlike the parameterless constructor, a null transport list leaves AllowedFaces null
        // rather than empty.
        if (transport.allowedFaces != null) AllowedFaces = transport.allowedFaces.ToList();
        AllowedPaymentSystem = TLConverterBase.GetGUIDsList(transport.allowedPaymentSystem);
        AllowedSexTypes = TLConverterBase.GetGUIDsList(transport.allowedSexTypes);
        // With no transport value, AllowedTrusted keeps its default instead of being converted.
        if (transport.allowedTrusted.HasValue)
            AllowedTrusted = TLConverter.GetBooleanGuid(transport.allowedTrusted);
        DepositCurrency = TLConverterBase.GetGUIDsList(transport.depositCurrency);
        MaxDepositAmount = TLConverter.GetCurrencyMoneysArray(transport.maxDepositAmount);
        MaxUsageNumberPerUser = transport.maxUsageNumberPerUser;
        MinDepositAmount = TLConverter.GetCurrencyMoneysArray(transport.minDepositAmount);
        RequiredCpLevel = TLConverterBase.GetGUIDsList(transport.requiredCpLevel);
        RequiredPlayerGroup = TLConverterBase.GetGUIDsList(transport.requiredPlayerGroup);

        // The null-coalescing fallback means AllowedUser, and AllowedReferrers below, are never
        // null after this constructor, even when the transport omits them.
        AllowedUser = transport.allowedUser?.Select(user => new BLUser(user, server)).ToList() ?? new();

        AllowedReferrers = transport.allowedReferrer?.Select(user => new BLUser(user, server)).ToList() ?? new();

        DepositsToPayBonus = transport.depositsToPayBonus;
        DepositsCountMethod = TLConverterBase.GetNoEmptyBaseGUID(transport.depositsCountMethod);
        Recurrence = TLConverterBase.GetNoEmptyBaseGUID(transport.recurrence);
        DeferredPayment = TLConverterBase.GetNoEmptyBaseGUID(transport.deferredPayment);
        DeferredPaymentParameter = transport.deferredPaymentParameter;
    }

    public IReadOnlyList<BLBaseBonusSetting> BonusesSettings { get; set; }

    public IReadOnlyList<BLBaseGUID> DepositCurrency { get; set; }

    public IDictionary<BLBaseGUID, string> Descriptions { get; }

    public BLPromotionSchedule Schedule { get; }

    public BLBaseGUID DepositsCountMethod { get; set; }

    public string DepositsToPayBonus { get; set; }

    public IReadOnlyList<CurrencyMoney> MinDepositAmount { get; set; }

    public IReadOnlyList<CurrencyMoney> MaxDepositAmount { get; set; }

    public long? MaxUsageNumber { get; set; }

    public long? MaxUsageNumberPerUser { get; set; }

    public BLBaseGUID Recurrence { get; set; }

    public IReadOnlyList<BLBaseGUID> AllowedSexTypes { get; set; }

    public IReadOnlyList<BLBaseGUID> AllowedPaymentSystem { get; set; }

    public BLBaseGUID AllowedTrusted { get; set; }

    public IReadOnlyList<BLBaseGUID> RequiredCpLevel { get; set; }

    public IReadOnlyList<BLBaseGUID> RequiredPlayerGroup { get; set; }

    public IReadOnlyList<string> AllowedFaces { get; set; }

    public IReadOnlyList<BLUser> AllowedUser { get; set; }

    public IReadOnlyList<BLUser> AllowedReferrers { get; set; }

    public BLBaseGUID DeferredPayment { get; set; }

    public int DeferredPaymentParameter { get; set; }

    public BLBaseGUID Priority { get; set; }

    public BLBaseGUID PromotionType { get; set; }

    /// <summary>
    /// Nullable struct: null means no deposit sum.
    /// </summary>
    public CurrencyMoney? DepositSum { get; set; }

    public IDictionary<BLBaseGUID, string> Names { get; }

    /// <summary>
    /// Builds the transport in two stages: an object initializer for the plain values, then
    /// conditional steps for the deposit sum and the optional lists.
    /// </summary>
    protected override TPromotion ConverToTransport()
    {
        // DepositCurrency skips PrepareGuidArray when null or empty and is sent as an empty TGuid
        // array, so the transport field is never null.
        var tran = new TPromotion
        {
            promotionType = TLConverter.PrepareGuid(PromotionType),
            priority = TLConverter.PrepareGuid(Priority),
            names = TLConverter.PrepareLocalizedStrings(Names),
            descriptions = TLConverter.PrepareLocalizedStrings(Descriptions),
            maxUsageNumber = MaxUsageNumber,
            bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(BonusesSettings),
            schedule = Schedule.CreateTransport(),
            minDepositAmount = TLConverter.PrepareCurrencyMoneysArray(MinDepositAmount),
            maxDepositAmount = TLConverter.PrepareCurrencyMoneysArray(MaxDepositAmount),
            maxUsageNumberPerUser = MaxUsageNumberPerUser,
            allowedSexTypes = TLConverter.PrepareGuidArray(AllowedSexTypes),
            allowedPaymentSystem = TLConverter.PrepareGuidArray(AllowedPaymentSystem),
            requiredCpLevel = TLConverter.PrepareGuidArray(RequiredCpLevel),
            requiredPlayerGroup = TLConverter.PrepareGuidArray(RequiredPlayerGroup),
            allowedTrusted = TLConverter.PrepareNullableBool(AllowedTrusted),
            depositCurrency = (DepositCurrency != null && DepositCurrency.Any())
                ? TLConverter.PrepareGuidArray(DepositCurrency)
                : Array.Empty<TGuid>(),
            deferredPayment = TLConverter.PrepareGuid(DeferredPayment),
            deferredPaymentParameter = DeferredPaymentParameter,
            depositsCountMethod = TLConverter.PrepareGuid(DepositsCountMethod),
            depositsToPayBonus = TLConverter.PrepareString(DepositsToPayBonus),
            recurrence = TLConverter.PrepareGuid(Recurrence)
        };

        // depositSum is assigned only when a value is present; otherwise it keeps the transport's
        // default.
        if (DepositSum.HasValue) tran.depositSum = DepositSum.Value.CreateTransport();

        // Null or empty AllowedFaces leaves allowedFaces at its transport default, not an empty
        // array, unlike referrers and allowed users.
        if (AllowedFaces is { Count: > 0 })
            tran.allowedFaces = AllowedFaces.ToArray();

        // Referrers go through TLConverter.PrepareUser into a preallocated array filled by index;
        // three referrers give an array of length 3 filled at 0, 1 and 2.
        if (AllowedReferrers is { Count: > 0 })
        {
            tran.allowedReferrer = new TUser[AllowedReferrers.Count];
            var count = 0;

            foreach (var user in AllowedReferrers) tran.allowedReferrer[count++] = TLConverter.PrepareUser(user);
        }
        else
        {
            // Null or empty referrers are sent as an empty array, never null.
            tran.allowedReferrer = Array.Empty<TUser>();
        }

        // Allowed users are converted by each user's own CreateTransport, not by
        // TLConverter.PrepareUser as referrers are; null or empty gives an empty array.
        tran.allowedUser = AllowedUser is { Count: > 0 }
                               ? AllowedUser.Select(user => user.CreateTransport()).ToArray()
                               : Array.Empty<TUser>();
        return tran;
    }
}
