/*
 * Turns the server's constants transport object into the business code tables that reports read,
 * one property per table. Each table present in the transport object is wrapped in its business
 * type once, in the constructor; every property is get-only, so the set is fixed after that.
 * Tables the server left out stay null, so readers must check each table before use. A few tables
 * are built from their parameterless constructors as property initializers and never depend on
 * what the server sent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The server's code tables of a session; a table the server did not send stays null.
    /// </summary>
    public class BLConstants
    {
        /// <summary>
        /// Each table is checked and built on its own, with no table depending on another, so the
        /// order of the steps does not matter and one missing table never stops the others.
        /// </summary>
        public BLConstants(TConstants constants)
        {
            // A null transport object leaves every server-fed property null; the initialized
            // tables such as PasswordTypes are still built, since property initializers run before
            // this body.
            if (constants == null)
                return;
            // Assigned without a null check, unlike the tables below, so its conversion receives
            // whatever the server sent, null included.
            NaCountryId = TLConverterBase.GetBaseGUID(constants.naCountryId);
            // Each table follows this pattern: a missing field leaves its property null instead of
            // building an empty table.
            if (constants.agentStatuses != null)
                AgentStatuses = new BLAgentStatuses(constants.agentStatuses);
            if (constants.banStatuses != null)
                BanStatuses = new BLBanStatuses(constants.banStatuses);
            if (constants.banTypes != null)
                BanTypes = new BLBanTypes(constants.banTypes);
            if (constants.campaignTypes != null)
                CampaignTypes = new BLCampaignTypes(constants.campaignTypes);
            if (constants.cashoutStatus != null)
            {
                // Built empty and then filled through Init with the opened and closed values,
                // unlike the tables whose constructors take the whole transport field.
                CashoutStatus = new BLCashoutStatus();
                CashoutStatus.Init(constants.cashoutStatus.opened, constants.cashoutStatus.closed);
            }
            if (constants.compPointsStructureTypes != null)
                CompPointsStructureTypes = new BLCompPointsStructureTypes(constants.compPointsStructureTypes);
            if (constants.cpExchangeCounterPeriods != null)
                CpExchangeCounterPeriods = new BLCpExchangeCounterPeriods(constants.cpExchangeCounterPeriods);
            if (constants.transactionPromoCodeStatus != null)
                TransactionPromoCodeStatus = new BLTransactionPromoCodeStatus(constants.transactionPromoCodeStatus);
            if (constants.captchaResults != null)
                CaptchaResults = new BLCaptchaResults(constants.captchaResults);
            // Built from the single downgradeLevelRule field into a DowngradeLevelRuleId, not a BL
            // table type.
            if (constants.downgradeLevelRule != null)
                DowngradeLevelRuleId = new DowngradeLevelRuleId(constants.downgradeLevelRule);
            if (constants.customFields != null)
                CustomFields = new BLCustomFields(constants.customFields);
            if (constants.initiatorTypes != null)
                InitiatorTypes = new BLInitiatorTypes(constants.initiatorTypes);
            if (constants.suspicions != null)
                Suspicions = new BLSuspicions(constants.suspicions);
            if (constants.onlinePlayersSessionType != null)
                OnlinePlayersSessionType = new BLOnlinePlayersSessionType(constants.onlinePlayersSessionType);
            // The field name is singular, auditLogOperationCategory, while the property is plural.
            if (constants.auditLogOperationCategory != null)
                AuditLogOperationCategories = new BLAuditLogOperationCategories(constants.auditLogOperationCategory);
            if (constants.userTypes != null)
                UserTypes = new BLUserTypes(constants.userTypes);
            if (constants.registrationFieldStatus != null)
                RegistrationFieldStatus = new BLRegistrationFieldStatus(constants.registrationFieldStatus);
            if (constants.userAccessAreas != null)
                UserAccessAreas = new BLUserAccessAreas(constants.userAccessAreas);
            if (constants.jackpotStatus != null)
                JackpotStatus = new BLJackpotStatus(constants.jackpotStatus);
            if (constants.jackpotType != null)
                JackpotType = new BLJackpotType(constants.jackpotType);
            if (constants.playerStatsSettingsStatus != null)
                PlayerStatsSettingsStatus = new BLPlayerStatsSettingsStatus(constants.playerStatsSettingsStatus);
            if (constants.playerMetricsTypes != null)
                PlayerMetricsTypes = new BLPlayerMetricsTypes(constants.playerMetricsTypes);
            if (constants.promoTypes != null)
                PromoTypes = new BLPromoTypes(constants.promoTypes);
            if (constants.promotionPayoutDetailsType != null)
                PromotionPayoutDetailsTypeIds = new PromotionPayoutDetailsTypeIds(constants.promotionPayoutDetailsType);
            if (constants.bonusSettingTypes != null)
                BonusSettingTypes = new BLBonusSettingTypes(constants.bonusSettingTypes);
            if (constants.promotionDeferredPayment != null)
                PromotionDeferredPayment = new BLPromotionDeferredPayment(constants.promotionDeferredPayment);
            if (constants.promotionPriorities != null)
                PromotionPriorities = new BLPromotionPriorities(constants.promotionPriorities);
            if (constants.promotionRecurrence != null)
                PromotionRecurrence = new BLPromotionRecurrence(constants.promotionRecurrence);
            // Read from promoBonusHistoryTypes, a plural field, into the singular
            // PromoBonusHistoryType property.
            if (constants.promoBonusHistoryTypes != null)
                PromoBonusHistoryType = new BLPromoBonusHistoryType(constants.promoBonusHistoryTypes);
            if (constants.promoUsageStatuses != null)
                PromoUsageStatuses = new BLPromoUsageStatuses(constants.promoUsageStatuses);
            if (constants.tamperTokenStatuses != null)
                TamperTokenStatuses = new BLTamperTokenStatuses(constants.tamperTokenStatuses);
            if (constants.medalTypes != null)
                MedalTypes = new BLMedalTypes(constants.medalTypes);
            if (constants.metricsDimensionTypes != null)
                MetricsDimensionTypes = new BLMetricsDimensionTypes(constants.metricsDimensionTypes);
            if (constants.playerStatus != null)
                PlayerStatus = new BLPlayerStatus(constants.playerStatus);
            if (constants.handHistoryActionType != null)
                HandHistoryActionType = new BLHandHistoryActionType(constants.handHistoryActionType);
            if (constants.pokerTableAttributes != null)
                PokerTableAttributes = new BLPokerTableAttributes(constants.pokerTableAttributes);
            // Kept in a local so that its disabled, enabled and moved values can be passed one by
            // one.
            TReferredStatusTypes referred = constants.referredStatusType;
            if (referred != null)
                ReferredStatusType = new BLReferredStatusType(referred.disabled, referred.enabled, referred.moved);
            if (constants.tournamentStatuses != null)
                TournamentStatuses = new BLTournamentStatuses(constants.tournamentStatuses);
            if (constants.tournamentOpponentSuspicions != null)
                TournamentOpponentSuspicions = new BLTournamentOpponentSuspicions(constants.tournamentOpponentSuspicions);
            if (constants.tourneySettingsStatuses != null)
                TourneySettingsStatuses = new BLTourneySettingsStatuses(constants.tourneySettingsStatuses);
            if (constants.tournamentPlayerStatus != null)
                TournamentPlayerStatus = new BLTournamentPlayerStatus(constants.tournamentPlayerStatus);
            // The tournamentAttributes field becomes TournamentAttributeIds.
            if (constants.tournamentAttributes != null)
                TournamentAttributeIds = new TournamentAttributeIds(constants.tournamentAttributes);
            if (constants.tournamentRegistrationTypes != null)
                TournamentRegistrationTypes = new BLTournamentRegistrationTypes(constants.tournamentRegistrationTypes);
            if (constants.tourneyTypes != null)
                TourneyTypes = new BLTourneyTypes(constants.tourneyTypes);
            if (constants.botStrategyStatus != null)
                BotStrategyStatus = new BLBotStrategyStatus(constants.botStrategyStatus);
            // Only the active and inactive values of the transport object are passed on.
            if (constants.botSettingsStatus != null)
                BotSettingsStatus = new BLBotSettingsStatus(constants.botSettingsStatus.active, constants.botSettingsStatus.inactive);
            if (constants.gameBonusStatuses != null)
                GameBonusStatuses = new BLGameBonusStatuses(constants.gameBonusStatuses);
            // Only the empty and fightingKings values of the transport object are passed on.
            if (constants.casinoGameMathGui != null)
                CasinoGameMathGui = new BLCasinoGameMathGui(constants.casinoGameMathGui.empty, constants.casinoGameMathGui.fightingKings);
            if (constants.gameAdjustmentType != null)
                GameAdjustmentType = new BLGameAdjustmentType(constants.gameAdjustmentType);
            if (constants.gamesConfigOptions != null)
                GamesConfigOptions = new BLGamesConfigOptions(constants.gamesConfigOptions);
            if (constants.remoteGameSessionStatus != null)
                RemoteGameSessionStatus = new BLRemoteGameSessionStatus(constants.remoteGameSessionStatus);
            if (constants.webmasterStatuses != null)
                WebmasterStatuses = new BLWebmasterStatuses(constants.webmasterStatuses);
            // The productStatuses field becomes ProductStatusIds.
            if (constants.productStatuses != null)
                ProductStatusIds = new ProductStatusIds(constants.productStatuses);
            if (constants.productTypes != null)
                ProductTypeIds = new ProductTypeIds(constants.productTypes);
            if (constants.priceTypes != null)
                PriceTypeIds = new PriceTypeIds(constants.priceTypes);
            if (constants.sharedTypes != null)
                SharedTypes = new BLSharedTypes(constants.sharedTypes);
            // Read from the short field name expValCheck.
            if (constants.expValCheck != null)
                ExpValCheck = new BLExpressionsValidityCheck(constants.expValCheck);
            if (constants.integrationTypes != null)
                IntegrationTypes = new BLIntegrationTypes(constants.integrationTypes);
            if (constants.requestedReportStatuses != null)
                RequestedReportStatuses = new BLRequestedReportStatuses(constants.requestedReportStatuses);
            if (constants.requestedReportTypes != null)
                RequestedReportTypes = new BLRequestedReportTypes(constants.requestedReportTypes);
            if (constants.gameMetaTypes != null)
                GameMetaTypes = new BLGameMetaTypes(constants.gameMetaTypes);
            // The singular topPlayersFilterType field is built as the plural
            // BLTopPlayersFilterTypes.
            if (constants.topPlayersFilterType != null)
                TopPlayersFilterType = new BLTopPlayersFilterTypes(constants.topPlayersFilterType);
            if (constants.walletPocket != null)
                WalletPocket = new BLWalletPocket(constants.walletPocket);
            if (constants.transactionOperations != null)
                TransactionOperations = new BLTransactionOperations(constants.transactionOperations);
            if (constants.transferDirectionTypes != null)
                TransferDirectionTypes = new BLTransferDirectionTypes(constants.transferDirectionTypes);
            if (constants.paymentOperationStatuses != null)
                PaymentOperationStatuses = new BLPaymentOperationStatuses(constants.paymentOperationStatuses);
            // The singular paymentProcessingStatus field is built as BLPaymentProcessingStatuses.
            if (constants.paymentProcessingStatus != null)
                PaymentProcessingStatus = new BLPaymentProcessingStatuses(constants.paymentProcessingStatus);
            // Read from the all-lowercase field paymentsystem into the Paymentsystem property.
            if (constants.paymentsystem != null)
                Paymentsystem = new BLPaymentSystems(constants.paymentsystem);
            if (constants.prepaidCardStatuses != null)
                PrepaidCardStatuses = new BLPrepaidCardStatuses(constants.prepaidCardStatuses);
            if (constants.paymentMeanStatuses != null)
                PaymentMeanStatuses = new BLPaymentMeanStatuses(constants.paymentMeanStatuses);
            if (constants.paymentMeansPropertyCategories != null)
                PaymentMeansPropertyCategories = new BLPaymentMeansPropertyCategories(constants.paymentMeansPropertyCategories);
            if (constants.paymentMeansPropertyTypes != null)
                PaymentMeansPropertyTypes = new BLPaymentMeansPropertyTypes(constants.paymentMeansPropertyTypes);
            if (constants.paymentSystemPropertyTypes != null)
                PaymentSystemPropertyTypes = new PaymentSystemPropertyTypeIds(constants.paymentSystemPropertyTypes);
            if (constants.emailTemplateTypes != null)
                EmailTemplateTypes = new BLEmailTemplateTypes(constants.emailTemplateTypes);
            if (constants.leaderboardTypes != null)
                LeaderboardTypes = new LeaderboardTypeIds(constants.leaderboardTypes);
            // The leaderboardSettingsStatuses field is built as ContestSettingsStatusIds, a
            // contest type, not a leaderboard type.
            if (constants.leaderboardSettingsStatuses != null)
                LeaderboardSettingsStatusIds = new ContestSettingsStatusIds(constants.leaderboardSettingsStatuses);
            if (constants.contestStatuses != null)
                ContestStatuses = new ContestStatusIds(constants.contestStatuses);
            if (constants.contestRankStatuses != null)
                ContestRankStatusIds = new ContestRankStatusIds(constants.contestRankStatuses);
            if (constants.leaderboardSchedulePeriods != null)
                LeaderboardSchedulePeriodIds = new LeaderboardSchedulePeriodIds(constants.leaderboardSchedulePeriods);
            if (constants.missionTypes != null)
                MissionTypes = new MissionTypeIds(constants.missionTypes);
            // Built only when the server sent a value for showInactiveContestsPeriod.
            if (constants.showInactiveContestsPeriod != null)
                ShowInactiveContestsPeriod = new ShowInactiveContestsPeriod(constants.showInactiveContestsPeriod);
            if (constants.datePeriods != null)
                DatePeriodIds = new DatePeriodIds(constants.datePeriods);
            if (constants.playerHandAttributeTypes != null)
                PlayerHandAttributeTypes = new PlayerHandAttributeTypeIds(constants.playerHandAttributeTypes);
            if (constants.messageInternalLinkTypes != null)
                MessageInternalLinkTypes = new BLMessageInternalLinkTypes(constants.messageInternalLinkTypes);
            if (constants.quickSeatBlockFields != null)
                QuickSeatBlockFields = new QuickSeatBlockFieldIds(constants.quickSeatBlockFields);
            if (constants.quickSeatBlockStatuses != null)
                QuickSeatBlockStatuses = new QuickSeatBlockStatusIds(constants.quickSeatBlockStatuses);
            if (constants.quickSeatBlockTypes != null)
                QuickSeatBlockTypes = new QuickSeatBlockTypeIds(constants.quickSeatBlockTypes);
        }

        /// <summary>
        /// The country that stands for none given; null when the server names none.
        /// </summary>
        public BLBaseGUID NaCountryId { get; }

        /// <summary>
        /// Null unless the server sent agentStatuses.
        /// </summary>
        public BLAgentStatuses AgentStatuses { get; }

        /// <summary>
        /// Null unless the server sent gameBonusStatuses; it is declared here but built among the
        /// game tables.
        /// </summary>
        public BLGameBonusStatuses GameBonusStatuses { get; }

        /// <summary>
        /// Null unless the server sent banStatuses.
        /// </summary>
        public BLBanStatuses BanStatuses { get; }

        /// <summary>
        /// Null unless the server sent banTypes.
        /// </summary>
        public BLBanTypes BanTypes { get; }

        /// <summary>
        /// Null unless the server sent campaignTypes.
        /// </summary>
        public BLCampaignTypes CampaignTypes { get; }

        /// <summary>
        /// Null unless the server sent cashoutStatus; when present, it holds the opened and closed
        /// values passed to Init.
        /// </summary>
        public BLCashoutStatus CashoutStatus { get; }

        /// <summary>
        /// Null unless the server sent compPointsStructureTypes.
        /// </summary>
        public BLCompPointsStructureTypes CompPointsStructureTypes { get; }

        /// <summary>
        /// Null unless the server sent cpExchangeCounterPeriods.
        /// </summary>
        public BLCpExchangeCounterPeriods CpExchangeCounterPeriods { get; }

        /// <summary>
        /// Null unless the server sent transactionPromoCodeStatus.
        /// </summary>
        public BLTransactionPromoCodeStatus TransactionPromoCodeStatus { get; }

        /// <summary>
        /// Null unless the server sent captchaResults.
        /// </summary>
        public BLCaptchaResults CaptchaResults { get; }

        /// <summary>
        /// Null unless the server sent downgradeLevelRule.
        /// </summary>
        public DowngradeLevelRuleId DowngradeLevelRuleId { get; }

        /// <summary>
        /// Null unless the server sent customFields.
        /// </summary>
        public BLCustomFields CustomFields { get; }

        /// <summary>
        /// Null unless the server sent initiatorTypes.
        /// </summary>
        public BLInitiatorTypes InitiatorTypes { get; }

        /// <summary>
        /// Null unless the server sent suspicions.
        /// </summary>
        public BLSuspicions Suspicions { get; }

        /// <summary>
        /// Null unless the server sent onlinePlayersSessionType.
        /// </summary>
        public BLOnlinePlayersSessionType OnlinePlayersSessionType { get; }

        /// <summary>
        /// Null unless the server sent auditLogOperationCategory.
        /// </summary>
        public BLAuditLogOperationCategories AuditLogOperationCategories { get; }

        /// <summary>
        /// Null unless the server sent userTypes.
        /// </summary>
        public BLUserTypes UserTypes { get; }

        /// <summary>
        /// Null unless the server sent registrationFieldStatus.
        /// </summary>
        public BLRegistrationFieldStatus RegistrationFieldStatus { get; }

        /// <summary>
        /// Null unless the server sent userAccessAreas.
        /// </summary>
        public BLUserAccessAreas UserAccessAreas { get; }

        /// <summary>
        /// Null unless the server sent jackpotStatus.
        /// </summary>
        public BLJackpotStatus JackpotStatus { get; }

        /// <summary>
        /// Null unless the server sent jackpotType.
        /// </summary>
        public BLJackpotType JackpotType { get; }

        /// <summary>
        /// Null unless the server sent playerStatsSettingsStatus.
        /// </summary>
        public BLPlayerStatsSettingsStatus PlayerStatsSettingsStatus { get; }

        /// <summary>
        /// Null unless the server sent playerMetricsTypes.
        /// </summary>
        public BLPlayerMetricsTypes PlayerMetricsTypes { get; }

        /// <summary>
        /// Null unless the server sent metricsDimensionTypes.
        /// </summary>
        public BLMetricsDimensionTypes MetricsDimensionTypes { get; }

        /// <summary>
        /// Null unless the server sent medalTypes.
        /// </summary>
        public BLMedalTypes MedalTypes { get; }

        /// <summary>
        /// Null unless the server sent tamperTokenStatuses.
        /// </summary>
        public BLTamperTokenStatuses TamperTokenStatuses { get; }

        /// <summary>
        /// Null unless the server sent promoTypes.
        /// </summary>
        public BLPromoTypes PromoTypes { get; }

        /// <summary>
        /// Built from the promotionPayoutDetailsType field; null when it is missing.
        /// </summary>
        public PromotionPayoutDetailsTypeIds PromotionPayoutDetailsTypeIds { get; }

        /// <summary>
        /// No file names the server's table of level expiration types, so it stays null.
        /// </summary>
        public BLLevelExpirationType LevelExpirationTypes { get; }

        /// <summary>
        /// Null unless the server sent bonusSettingTypes.
        /// </summary>
        public BLBonusSettingTypes BonusSettingTypes { get; }

        /// <summary>
        /// Null unless the server sent promotionDeferredPayment.
        /// </summary>
        public BLPromotionDeferredPayment PromotionDeferredPayment { get; }

        /// <summary>
        /// Null unless the server sent promotionPriorities.
        /// </summary>
        public BLPromotionPriorities PromotionPriorities { get; }

        /// <summary>
        /// Null unless the server sent promotionRecurrence.
        /// </summary>
        public BLPromotionRecurrence PromotionRecurrence { get; }

        /// <summary>
        /// Null unless the server sent promoUsageStatuses.
        /// </summary>
        public BLPromoUsageStatuses PromoUsageStatuses { get; }

        /// <summary>
        /// Null unless the server sent promoBonusHistoryTypes.
        /// </summary>
        public BLPromoBonusHistoryType PromoBonusHistoryType { get; }

        /// <summary>
        /// Null unless the server sent playerStatus.
        /// </summary>
        public BLPlayerStatus PlayerStatus { get; }

        /// <summary>
        /// Null unless the server sent pokerTableAttributes.
        /// </summary>
        public BLPokerTableAttributes PokerTableAttributes { get; }

        /// <summary>
        /// Null unless the server sent handHistoryActionType.
        /// </summary>
        public BLHandHistoryActionType HandHistoryActionType { get; }

        /// <summary>
        /// Null unless the server sent referredStatusType; built from its disabled, enabled and
        /// moved values.
        /// </summary>
        public BLReferredStatusType ReferredStatusType { get; }

        /// <summary>
        /// Null unless the server sent tournamentStatuses.
        /// </summary>
        public BLTournamentStatuses TournamentStatuses { get; }

        /// <summary>
        /// Null unless the server sent tournamentPlayerStatus.
        /// </summary>
        public BLTournamentPlayerStatus TournamentPlayerStatus { get; }

        /// <summary>
        /// Null unless the server sent tourneySettingsStatuses.
        /// </summary>
        public BLTourneySettingsStatuses TourneySettingsStatuses { get; }

        /// <summary>
        /// This table and the seven below it come from their own parameterless constructors, not
        /// from the server, so they are never null, even when the transport object is null.
        /// </summary>
        public BLPasswordTypes PasswordTypes { get; } = new BLPasswordTypes();

        public BLTournamentBreakType TournamentBreakType { get; } = new BLTournamentBreakType();

        public BLClubGameTypes ClubGameTypes { get; } = new BLClubGameTypes();

        public BLPokerGameTypes PokerGameTypes { get; } = new BLPokerGameTypes();

        public BLOfcFantasyTypes OfcFantasyTypes { get; } = new BLOfcFantasyTypes();

        public BLOfcScoringTypes OfcScoringTypes { get; } = new BLOfcScoringTypes();

        public BLOfcRoyaltyTypes OfcRoyaltyTypes { get; } = new BLOfcRoyaltyTypes();

        public BLGameFilterCategories GameFilterCategories { get; } = new BLGameFilterCategories();

        /// <summary>
        /// Null unless the server sent tournamentOpponentSuspicions.
        /// </summary>
        public BLTournamentOpponentSuspicions TournamentOpponentSuspicions { get; }

        /// <summary>
        /// Null unless the server sent tournamentAttributes.
        /// </summary>
        public TournamentAttributeIds TournamentAttributeIds { get; }

        /// <summary>
        /// Null unless the server sent tournamentRegistrationTypes.
        /// </summary>
        public BLTournamentRegistrationTypes TournamentRegistrationTypes { get; }

        /// <summary>
        /// Null unless the server sent tourneyTypes.
        /// </summary>
        public BLTourneyTypes TourneyTypes { get; }

        /// <summary>
        /// Null unless the server sent gameAdjustmentType.
        /// </summary>
        public BLGameAdjustmentType GameAdjustmentType { get; }

        /// <summary>
        /// Null unless the server sent gamesConfigOptions.
        /// </summary>
        public BLGamesConfigOptions GamesConfigOptions { get; }

        /// <summary>
        /// Null unless the server sent casinoGameMathGui; holds only its empty and fightingKings
        /// values.
        /// </summary>
        public BLCasinoGameMathGui CasinoGameMathGui { get; }

        /// <summary>
        /// Null unless the server sent sharedTypes.
        /// </summary>
        public BLSharedTypes SharedTypes { get; }

        /// <summary>
        /// Null unless the server sent botSettingsStatus; holds only its active and inactive
        /// values.
        /// </summary>
        public BLBotSettingsStatus BotSettingsStatus { get; }

        /// <summary>
        /// Null unless the server sent botStrategyStatus.
        /// </summary>
        public BLBotStrategyStatus BotStrategyStatus { get; }

        /// <summary>
        /// Null unless the server sent remoteGameSessionStatus.
        /// </summary>
        public BLRemoteGameSessionStatus RemoteGameSessionStatus { get; }

        /// <summary>
        /// Null unless the server sent webmasterStatuses.
        /// </summary>
        public BLWebmasterStatuses WebmasterStatuses { get; }

        /// <summary>
        /// Null unless the server sent transactionOperations.
        /// </summary>
        public BLTransactionOperations TransactionOperations { get; }

        /// <summary>
        /// Null unless the server sent transferDirectionTypes.
        /// </summary>
        public BLTransferDirectionTypes TransferDirectionTypes { get; }

        /// <summary>
        /// Null unless the server sent paymentOperationStatuses.
        /// </summary>
        public BLPaymentOperationStatuses PaymentOperationStatuses { get; }

        /// <summary>
        /// Null unless the server sent paymentMeanStatuses.
        /// </summary>
        public BLPaymentMeanStatuses PaymentMeanStatuses { get; }

        /// <summary>
        /// Null unless the server sent paymentsystem.
        /// </summary>
        public BLPaymentSystems Paymentsystem { get; }

        /// <summary>
        /// Null unless the server sent prepaidCardStatuses.
        /// </summary>
        public BLPrepaidCardStatuses PrepaidCardStatuses { get; }

        /// <summary>
        /// Null unless the server sent paymentProcessingStatus.
        /// </summary>
        public BLPaymentProcessingStatuses PaymentProcessingStatus { get; }

        /// <summary>
        /// Null unless the server sent paymentMeansPropertyCategories.
        /// </summary>
        public BLPaymentMeansPropertyCategories PaymentMeansPropertyCategories { get; }

        /// <summary>
        /// Null unless the server sent paymentMeansPropertyTypes.
        /// </summary>
        public BLPaymentMeansPropertyTypes PaymentMeansPropertyTypes { get; }

        /// <summary>
        /// Built as PaymentSystemPropertyTypeIds from paymentSystemPropertyTypes; null when that
        /// field is missing.
        /// </summary>
        public PaymentSystemPropertyTypeIds PaymentSystemPropertyTypes { get; }

        /// <summary>
        /// Null unless the server sent emailTemplateTypes.
        /// </summary>
        public BLEmailTemplateTypes EmailTemplateTypes { get; }

        /// <summary>
        /// Null unless the server sent walletPocket.
        /// </summary>
        public BLWalletPocket WalletPocket { get; }

        /// <summary>
        /// Null unless the server sent productStatuses.
        /// </summary>
        public ProductStatusIds ProductStatusIds { get; }

        /// <summary>
        /// Null unless the server sent expValCheck.
        /// </summary>
        public BLExpressionsValidityCheck ExpValCheck { get; }

        /// <summary>
        /// Null unless the server sent integrationTypes.
        /// </summary>
        public BLIntegrationTypes IntegrationTypes { get; }

        /// <summary>
        /// Null unless the server sent requestedReportStatuses.
        /// </summary>
        public BLRequestedReportStatuses RequestedReportStatuses { get; }

        /// <summary>
        /// Null unless the server sent requestedReportTypes.
        /// </summary>
        public BLRequestedReportTypes RequestedReportTypes { get; }

        /// <summary>
        /// Null unless the server sent gameMetaTypes.
        /// </summary>
        public BLGameMetaTypes GameMetaTypes { get; }

        /// <summary>
        /// Null unless the server sent topPlayersFilterType.
        /// </summary>
        public BLTopPlayersFilterTypes TopPlayersFilterType { get; }

        /// <summary>
        /// Built as ProductTypeIds from productTypes; null when that field is missing.
        /// </summary>
        public ProductTypeIds ProductTypeIds { get; }

        /// <summary>
        /// Built as PriceTypeIds from priceTypes; null when that field is missing.
        /// </summary>
        public PriceTypeIds PriceTypeIds { get; }

        /// <summary>
        /// Built as LeaderboardTypeIds from leaderboardTypes; null when that field is missing.
        /// </summary>
        public LeaderboardTypeIds LeaderboardTypes { get; }

        /// <summary>
        /// Null unless the server sent leaderboardSettingsStatuses.
        /// </summary>
        public ContestSettingsStatusIds LeaderboardSettingsStatusIds { get; }

        /// <summary>
        /// Built as ContestStatusIds from contestStatuses; null when that field is missing.
        /// </summary>
        public ContestStatusIds ContestStatuses { get; }

        /// <summary>
        /// Null unless the server sent contestRankStatuses.
        /// </summary>
        public ContestRankStatusIds ContestRankStatusIds { get; }

        /// <summary>
        /// Null unless the server sent leaderboardSchedulePeriods.
        /// </summary>
        public LeaderboardSchedulePeriodIds LeaderboardSchedulePeriodIds { get; }

        /// <summary>
        /// Built as MissionTypeIds from missionTypes; null when that field is missing.
        /// </summary>
        public MissionTypeIds MissionTypes { get; }

        /// <summary>
        /// Null unless the server sent showInactiveContestsPeriod.
        /// </summary>
        public ShowInactiveContestsPeriod ShowInactiveContestsPeriod { get; }

        /// <summary>
        /// Null unless the server sent datePeriods.
        /// </summary>
        public DatePeriodIds DatePeriodIds { get; }

        /// <summary>
        /// Built as PlayerHandAttributeTypeIds from playerHandAttributeTypes; null when that field
        /// is missing.
        /// </summary>
        public PlayerHandAttributeTypeIds PlayerHandAttributeTypes { get; }

        /// <summary>
        /// The kinds of link of a message or a quick seat banner.
        /// </summary>
        public BLMessageInternalLinkTypes MessageInternalLinkTypes { get; }

        /// <summary>
        /// Null unless the server sent quickSeatBlockFields.
        /// </summary>
        public QuickSeatBlockFieldIds QuickSeatBlockFields { get; }

        /// <summary>
        /// Null unless the server sent quickSeatBlockStatuses.
        /// </summary>
        public QuickSeatBlockStatusIds QuickSeatBlockStatuses { get; }

        /// <summary>
        /// Null unless the server sent quickSeatBlockTypes.
        /// </summary>
        public QuickSeatBlockTypeIds QuickSeatBlockTypes { get; }
    }
}
