/*
 * Gathers the server's code tables into one object, one field per table, plus the id of the N/A
 * country. The tables shown here, such as TContestRankStatuses, TContestStatuses, TDatePeriods and
 * TDowngradeLevelRule, hold public int fields with upper-case names that start at zero. Their real
 * values exist only in an instance that has been filled in, so code must read codes from such a
 * TConstants object. A freshly constructed TConstants holds only null references and an unset
 * naCountryId.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The server's code tables, sent with the session data.
  /// </summary>
  public class TConstants : TBaseTransportObject
  {
    /// <summary>
    /// Every table field below is a reference that stays null until assigned, so reading a code
    /// through an unfilled instance, such as agentStatuses.X, throws a NullReferenceException.
    /// </summary>
    public TAgentStatuses agentStatuses;
    public TBanStatuses banStatuses;
    public TBanTypes banTypes;
    public TBonusSettingTypes bonusSettingTypes;
    public TCampaignTypes campaignTypes;
    public TBotSettingsStatus botSettingsStatus;
    public TBotStrategyStatus botStrategyStatus;
    public TCaptchaResults captchaResults;
    public TCasinoGameMathGui casinoGameMathGui;
    public TCashoutStatus cashoutStatus;
    public TCompPointsStructureTypes compPointsStructureTypes;
    public TCpExchangeCounterPeriods cpExchangeCounterPeriods;
    /// <summary>
    /// TDowngradeLevelRule holds TO_DEFAULT_LEVEL, TO_OBTAINED_LEVEL and TO_PREVIOUS_LEVEL as ints.
    /// </summary>
    public TDowngradeLevelRule downgradeLevelRule;
    /// <summary>
    /// Named expValCheck although its type is TExpressionsValidityCheck; search by the field name.
    /// </summary>
    public TExpressionsValidityCheck expValCheck;
    public TIntegrationTypes integrationTypes;
    /// <summary>
    /// Singular field name for the plural TGameAdjustmentTypes table.
    /// </summary>
    public TGameAdjustmentTypes gameAdjustmentType;
    public TGamesConfigOptions gamesConfigOptions;
    public TGameBonusStatuses gameBonusStatuses;
    public TGameMetaTypes gameMetaTypes;
    public TCustomFields customFields;
    public TEmailTemplateTypes emailTemplateTypes;
    public THandHistoryActionType handHistoryActionType;
    public TInitiatorTypes initiatorTypes;
    public TSuspicions suspicions;
    public TOnlinePlayersSessionType onlinePlayersSessionType;
    public TAuditLogOperationCategory auditLogOperationCategory;
    public TMedalTypes medalTypes;
    public TMetricsDimensionTypes metricsDimensionTypes;
    public TMessageInternalLinkTypes messageInternalLinkTypes;
    public TPaymentMeanStatuses paymentMeanStatuses;
    public TPaymentMeansPropertyCategories paymentMeansPropertyCategories;
    public TPaymentMeansPropertyTypes paymentMeansPropertyTypes;
    public TPaymentSystemPropertyTypes paymentSystemPropertyTypes;
    public TPaymentOperationStatuses paymentOperationStatuses;
    public TPaymentProcessingStatuses paymentProcessingStatus;
    /// <summary>
    /// All lower-case, unlike the other fields; callers must use this exact spelling.
    /// </summary>
    public TPaymentSystems paymentsystem;
    public TPlayerMetricsTypes playerMetricsTypes;
    public TPlayerStatsSettingsStatus playerStatsSettingsStatus;
    /// <summary>
    /// Holds the TPlayerStatuses table under a singular field name.
    /// </summary>
    public TPlayerStatuses playerStatus;
    public TPrepaidCardStatuses prepaidCardStatuses;
    public TPokerTableAttributes pokerTableAttributes;
    public TPriceTypes priceTypes;
    public TPromoTypes promoTypes;
    public TPromotionPayoutDetailsType promotionPayoutDetailsType;
    public TPromotionDeferredPayment promotionDeferredPayment;
    public TPromotionPriorities promotionPriorities;
    public TPromotionRecurrence promotionRecurrence;
    public TPromoBonusHistoryTypes promoBonusHistoryTypes;
    public TPromoUsageStatuses promoUsageStatuses;
    public TProductStatuses productStatuses;
    public TProductTypes productTypes;
    /// <summary>
    /// Plural field name for the singular TQuickSeatBlockField type.
    /// </summary>
    public TQuickSeatBlockField quickSeatBlockFields;
    public TQuickSeatBlockStatus quickSeatBlockStatuses;
    public TQuickSeatBlockType quickSeatBlockTypes;
    public TReferredStatusTypes referredStatusType;
    public TRemoteGameSessionStatus remoteGameSessionStatus;
    public TRequestedReportStatuses requestedReportStatuses;
    public TRequestedReportTypes requestedReportTypes;
    public TSharedTypes sharedTypes;
    public TTamperTokenStatuses tamperTokenStatuses;
    public TTopPlayersFilterTypes topPlayersFilterType;
    public TTournamentPlayerStatuses tournamentPlayerStatus;
    public TTournamentAttributes tournamentAttributes;
    public TTournamentRegistrationTypes tournamentRegistrationTypes;
    public TTournamentOpponentSuspicions tournamentOpponentSuspicions;
    public TTournamentStatuses tournamentStatuses;
    public TTourneySettingsStatuses tourneySettingsStatuses;
    public TTourneyTypes tourneyTypes;
    public TTransactionOperations transactionOperations;
    public TTransactionPromoCodeStatus transactionPromoCodeStatus;
    public TTransferDirectionTypes transferDirectionTypes;
    public TRegistrationFieldStatus registrationFieldStatus;
    public TUserAccessAreas userAccessAreas;
    public TJackpotStatus jackpotStatus;
    public TJackpotType jackpotType;
    public TUserTypes userTypes;
    public TWalletPocket walletPocket;
    public TWebmasterStatuses webmasterStatuses;
    public TLeaderboardTypes leaderboardTypes;
    public TLeaderboardSettingsStatuses leaderboardSettingsStatuses;
    /// <summary>
    /// TContestStatuses exposes COMPLETED and SEAT_PLAYERS.
    /// </summary>
    public TContestStatuses contestStatuses;
    /// <summary>
    /// TContestRankStatuses exposes EXCLUDED, PAID and UNPAID.
    /// </summary>
    public TContestRankStatuses contestRankStatuses;
    public TLeaderboardSchedulePeriods leaderboardSchedulePeriods;
    public TMissionTypes missionTypes;
    public TShowInactiveContestsPeriod showInactiveContestsPeriod;
    /// <summary>
    /// TDatePeriods exposes only DAILY.
    /// </summary>
    public TDatePeriods datePeriods;
    public TPlayerHandAttributeTypes playerHandAttributeTypes;
    /// <summary>
    /// The country that stands for none given ("N/A").
    /// </summary>
    public TGuid naCountryId;
  }
}
