/*
 * Declares plain data classes for the transport layer: game descriptions, value ranges, identity
 * values for filters, and many list and report filters. No class has behaviour beyond a public
 * parameterless constructor. Every field is public and starts at its type default: null for
 * references, arrays and Nullable values, 0 for int, false for bool. Most filters build on
 * TBaseFilter, directly or through bases such as TIdListFilter, TRepPeriodFilter and
 * TOperationListFilter. They reuse pieces like TDateRange, TDecimalRange, TIntRange, TLongRange,
 * TPlayerAttributesFilter and the TUploadableFilterGuid subclasses, and TGamesConfig collects the
 * game hierarchy rooted at TAbstractGame.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    /// <summary>
    /// Holds one public field for each of many transport types, with no logic of its own. Each
    /// field stays null until a caller assigns it, so one instance can carry any subset of these
    /// objects at the same time. Because it derives from TBaseTransportObject, it can go wherever
    /// that base type is accepted. Adding or renaming a field changes only this class's shape.
    /// </summary>
    public class TDummyObject3 : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TAccClanBalance accClanBalance;
        public Com.Torsatra.ServiceManager.TransportLayer.TAccOperation accOperation;
        public Com.Torsatra.ServiceManager.TransportLayer.TAccTransaction accTransaction;
        public Com.Torsatra.ServiceManager.TransportLayer.TAccumulateWinningsInCasinoGamesMission accumulateWinningsInCasinoGamesMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TActionCell actionCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TAiCCell aicCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TAmountCell amountCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TAmountWithDeltaCell amountWithDeltaCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TAppStorePriceGeneralProperties appStorePriceGeneralProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TAppStorePricePurchaseProperties appStorePricePurchaseProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TAvatarUsageStats avatarUsageStats;
        public Com.Torsatra.ServiceManager.TransportLayer.TAvatarsPackComboItem avatarsPackComboItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TAvatarsPackListItem avatarsPackListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TBadBeatMinCombinationConfig badBeatMinCombinationConfig;
        public Com.Torsatra.ServiceManager.TransportLayer.TBalanceCell balanceCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TBannerNewsContent bannerNewsContent;
        public Com.Torsatra.ServiceManager.TransportLayer.TBetCell betCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TBluffAtCashTablesMission bluffAtCashTablesMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TBountyJackpotSettings bountyJackpotSettings;
        public Com.Torsatra.ServiceManager.TransportLayer.TCanceledPlayer canceledPlayer;
        public Com.Torsatra.ServiceManager.TransportLayer.TCanceledTournamentState canceledTournamentState;
        public Com.Torsatra.ServiceManager.TransportLayer.TCapCell capCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TCaptionCell captionCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TCardCombinationCell cardCombinationCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TCardsCell cardsCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesDifferByStakesPrizes cashDropBonusesDifferByStakesPrizes;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropBonusesPrizes cashDropBonusesPrizes;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropJackpotPrizes cashDropJackpotPrizes;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropParameters cashDropParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropPrizePoolPrizes cashDropPrizePoolPrizes;
        public Com.Torsatra.ServiceManager.TransportLayer.TCashDropV2Parameters cashDropV2Parameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanAdjustment clanAdjustment;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanAuditLogObject clanAuditLogObject;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanGameTemplateListItem clanGameTemplateListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanJoiningRequest clanJoiningRequest;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanListItem clanListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanMember clanMember;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanSummaryInfo clanSummaryInfo;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanTableSettings clanTableSettings;
        public Com.Torsatra.ServiceManager.TransportLayer.TClanTransfer clanTransfer;
        public Com.Torsatra.ServiceManager.TransportLayer.TClcProductGeneralProperties clcProductGeneralProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TClcProductPurchaseProperties clcProductPurchaseProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TCompPointsCell compPointsCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TContestRemoteActivitySource contestRemoteActivitySource;
        public Com.Torsatra.ServiceManager.TransportLayer.TContestTotalPaidRandomPrizeRow contestTotalPaidRandomPrizeRow;
        public Com.Torsatra.ServiceManager.TransportLayer.TDiaPriceGeneralProperties diaPriceGeneralProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TDiaPricePurchaseProperties diaPricePurchaseProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TDiaProductGeneralProperties diaProductGeneralProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TDiaProductPurchaseProperties diaProductPurchaseProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TDiscardedCardsCell discardedCardsCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TDropsView dropsView;
        public Com.Torsatra.ServiceManager.TransportLayer.TEarnCpLevelMission earnCpLevelMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TEnterLobbyMission enterLobbyMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TExchangeCpMission exchangeCpMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TExcludeFromGroupOverallExpense excludeFromGroupOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TFaceBalanceTurnoverPerMoneyTypeFilter faceBalanceTurnoverPerMoneyTypeFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TFaceBalanceTurnoverPerMoneyTypeFilterView faceBalanceTurnoverPerMoneyTypeFilterView;
        public Com.Torsatra.ServiceManager.TransportLayer.TFugaJPTableSettings fugaJPTableSettings;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameBonusExchange gameBonusExchange;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameBonusRemoteActivitySource gameBonusRemoteActivitySource;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameBonusesDetailsTable gameBonusesDetailsTable;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameSessionRemoteActivitySource gameSessionRemoteActivitySource;
        public Com.Torsatra.ServiceManager.TransportLayer.TGenerateRakeMission generateRakeMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TGetSpecificPrizeInSlotGamesMission getSpecificPrizeInSlotGamesMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TGetWinningStreakInCasinoGamesMission getWinningStreakInCasinoGamesMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TGoAllInAtCashTablesMission goAllInAtCashTablesMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuids guids;
        public Com.Torsatra.ServiceManager.TransportLayer.THalfEquallyHalfByChipsConfig halfEquallyHalfByChipsConfig;
        public Com.Torsatra.ServiceManager.TransportLayer.THclParameters hclParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.THhbParameters hhbParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.THistoryHandsPage historyHandsPage;
        public Com.Torsatra.ServiceManager.TransportLayer.TIconTextNewsContent iconTextNewsContent;
        public Com.Torsatra.ServiceManager.TransportLayer.TIncludeToGroupRowOverallExpense includeToGroupRowOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TIntegerCell integerCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TJackpotFeeCell jackpotFeeCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TJackpotWinCell jackpotWinCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TLeaderboardPayoutDetails leaderboardPayoutDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TLimitsOnPokerSessionsGameRestriction limitsOnPokerSessionsGameRestriction;
        public Com.Torsatra.ServiceManager.TransportLayer.TLotteryParameters lotteryParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TLowestPrizeRestByChipsConfig lowestPrizeRestByChipsConfig;
        public Com.Torsatra.ServiceManager.TransportLayer.TMbParameters mbParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TMoneyOverallExpense moneyOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TMultiRowCell multiRowCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TNetPointsCell netPointsCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TNetResultCell netResultCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TOfflinePrizeOverallExpense offlinePrizeOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TOpponentTournament opponentTournament;
        public Com.Torsatra.ServiceManager.TransportLayer.TOrientedBannerNewsContent orientedBannerNewsContent;
        public Com.Torsatra.ServiceManager.TransportLayer.TP2PReferringPayoutDetails p2PReferringPayoutDetails;
        /// <summary>
        /// The field name and its type name differ in singular and plural. Code that reaches this
        /// member by name must use placeBetsInCasinoGameMission exactly as written.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPlaceBetsInCasinoGamesMission placeBetsInCasinoGameMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayLimitListItem playLimitListItem;
        /// <summary>
        /// As with the field above, the field name is playRoundInCasinoGameMission while its type
        /// is TPlayRoundInCasinoGamesMission. Lookups by name must use the field spelling.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayRoundInCasinoGamesMission playRoundInCasinoGameMission;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayStorePriceGeneralProperties playStorePriceGeneralProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayStorePricePurchaseProperties playStorePricePurchaseProperties;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerHistoryHand playerHistoryHand;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerInfoCell playerInfoCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLevelPayoutDetails playerLevelPayoutDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLoginDevice playerLoginDevice;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerNotesCell playerNotesCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerPokerHandHistory playerPokerHandHistory;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerPositionCell playerPositionCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPointsCell pointsCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerGameRemoteActivitySource pokerGameRemoteActivitySource;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerGameStatistics pokerGameStatistics;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerTableStatisticsByPosition pokerTableStatisticsByPosition;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSettings pokerTournamentSettings;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentStatistics pokerTournamentStatistics;
        public Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentStatisticsHistory pokerTournamentStatisticsHistory;
        public Com.Torsatra.ServiceManager.TransportLayer.TPotCell potCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPotWithDeltaCell potWithDeltaCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TPredefinedAvatarsSettingsPack predefinedAvatarsSettingsPack;
        public Com.Torsatra.ServiceManager.TransportLayer.TPrizeDistributionRuleParameters prizeDistributionRuleParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TProductListItem productListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TPromoCodeAlias promoCodeAlias;
        public Com.Torsatra.ServiceManager.TransportLayer.TPromoCodeAuditLogDetailsView promoCodeAuditLogDetailsView;
        public Com.Torsatra.ServiceManager.TransportLayer.TPromocodePayoutDetails promocodePayoutDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TPromotionPayoutDetails promotionPayoutDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TPromotionRemoteActivitySource promotionRemoteActivitySource;
        /// <summary>
        /// Typed as TPurchase under the name purchaseListItem. Readers of this field work with
        /// TPurchase members.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPurchase purchaseListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TQuickSeatBlockListItem quickSeatBlockListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TQuickSeatTableListFilter quickSeatTableListFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TQuickSeatTableWizardFilter quickSeatTableWizardFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TQuickSeatTournamentListFilter quickSeatTournamentListFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TQuickSeatTournamentWizardFilter quickSeatTournamentWizardFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TRakeCell rakeCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TRandomBonusReward randomBonusReward;
        public Com.Torsatra.ServiceManager.TransportLayer.TRandomBonusesDetailsTable randomBonusesDetailsTable;
        public Com.Torsatra.ServiceManager.TransportLayer.TRandomPrizeBonusSetting randomPrizeBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TRandomPrizeOverallExpense randomPrizeOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TResetCurrentCpCountersTriggerAction resetCurrentCpCountersTriggerAction;
        public Com.Torsatra.ServiceManager.TransportLayer.TRoundNumberCell roundNumberCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TSbParameters sbParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TSclParameters sclParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TSearchClanMembersResult searchClanMembersResult;
        public Com.Torsatra.ServiceManager.TransportLayer.TSeatNumberCell seatNumberCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TShortFullNewsContent shortFullNewsContent;
        public Com.Torsatra.ServiceManager.TransportLayer.TSmsProviderAuditLogDetailsView smsProviderAuditLogDetailsView;
        public Com.Torsatra.ServiceManager.TransportLayer.TSmsProviderListItem smsProviderListItem;
        public Com.Torsatra.ServiceManager.TransportLayer.TSpanCell spanCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TSuspiciousPokerGameSession suspiciousPokerGameSession;
        public Com.Torsatra.ServiceManager.TransportLayer.TSuspiciousPokerHand suspiciousPokerHand;
        public Com.Torsatra.ServiceManager.TransportLayer.TTable table;
        public Com.Torsatra.ServiceManager.TransportLayer.TTableGamesStatisticsFilter tableGamesStatisticsFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TTableGamesStatisticsFilterView tableGamesStatisticsFilterView;
        public Com.Torsatra.ServiceManager.TransportLayer.TTakePrizePoolToHouseConfig takePrizePoolToHouseConfig;
        public Com.Torsatra.ServiceManager.TransportLayer.TTextNewsContent textNewsContent;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketBonusesDetailsTable ticketBonusesDetailsTable;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketToAllConfig ticketToAllConfig;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketToAllStatusDetails ticketToAllStatusDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketToSpecificTournamentOverallExpense ticketToSpecificTournamentOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketToTournamentSettingsOverallExpense ticketToTournamentSettingsOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TTltParameters tltParameters;
        public Com.Torsatra.ServiceManager.TransportLayer.TTotalWinRow totalWinRow;
        public Com.Torsatra.ServiceManager.TransportLayer.TTournamentOpponentStatisticsDetails tournamentOpponentStatisticsDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TTournamentRemoteActivitySource tournamentRemoteActivitySource;
        public Com.Torsatra.ServiceManager.TransportLayer.TUpgradeCpLevelOverallExpense upgradeCpLevelOverallExpense;
        public Com.Torsatra.ServiceManager.TransportLayer.TViewLinkAuditLogDetails viewLinkAuditLogDetails;
        public Com.Torsatra.ServiceManager.TransportLayer.TWastedWinCell wastedWinCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TWinCell winCell;
        public Com.Torsatra.ServiceManager.TransportLayer.TWinHandsAgainstCombinationMission winHandsAgainstCombinationMission;

        /// <summary>
        /// Sets nothing, so every field above is null right after construction.
        /// </summary>
        public TDummyObject3() {
        }
    }

    /// <summary>
    /// Groups schedule types (daily, hourly, monthly, once, weekly) and bonus-setting types as
    /// plain fields. Unlike TDummyObject3, it derives from no transport base, so it cannot be
    /// passed where TBaseTransportObject is expected. All fields are null until assigned.
    /// </summary>
    public class TInfoDummyObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TDailySchedule dailySchedule;
        public Com.Torsatra.ServiceManager.TransportLayer.TExcludeFromGroupBonusSetting excludeFromGroupBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TFlatAmountBonusSetting flatAmountBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.THourlySchedule hourlySchedule;
        public Com.Torsatra.ServiceManager.TransportLayer.TIncludeToGroupBonusSetting includeToGroupBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TMonthlySchedule monthlySchedule;
        public Com.Torsatra.ServiceManager.TransportLayer.TOfflinePrizeBonusSetting offlinePrizeBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TOnceSchedule onceSchedule;
        public Com.Torsatra.ServiceManager.TransportLayer.TPartOfLbpBonusSetting partOfLbpBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TPercentOfDepositBonusSetting percentOfDepositBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TPrizePoolEquallyBonusSetting prizePoolEquallyBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TPrizePoolProportionalToLbpBonusSetting prizePoolProportionalToLbpBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TSpecificTicketBonusSetting specificTicketBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TTicketBonusSetting ticketBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TUpgradeCpLevelBonusSetting upgradeCpLevelBonusSetting;
        public Com.Torsatra.ServiceManager.TransportLayer.TWeeklySchedule weeklySchedule;

        /// <summary>
        /// Leaves every field null.
        /// </summary>
        public TInfoDummyObject() {
        }
    }

    /// <summary>
    /// Extends TAbstractGame with seat bounds and two flags. TOFCPokerGame derives from it without
    /// adding anything. Both seat counts default to 0, and the class enforces no relation between
    /// them: minSeats 6 with maxSeats 2 can be stored as is.
    /// </summary>
    public class TAbstractClubGame : TAbstractGame {
        public int maxSeats;
        public int minSeats;
        /// <summary>
        /// Plain bool, so false is both the default and a real value; the class cannot express "not
        /// set" here, as the Nullable&lt;bool&gt; fields elsewhere in this namespace do.
        /// </summary>
        public bool tournament;
        public bool windfall;

        /// <summary>
        /// Leaves maxSeats and minSeats at 0 and both flags false.
        /// </summary>
        public TAbstractClubGame() {
        }
    }

    /// <summary>
    /// Root of the game hierarchy in this namespace: TCasinoGame derives from it directly, and
    /// TOFCPokerGame through TAbstractClubGame. Identity comes from TIdentifiableTransportObject.
    /// Category, meta type, type and wallet are held only as TGuid references. TGamesConfig carries
    /// arrays of TGameType, TGameMetaType and TGameGroupCategory beside its games array.
    /// </summary>
    public class TAbstractGame : TIdentifiableTransportObject {
        public string caption;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid filterCategory;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameMetaType;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameType;
        public string name;
        /// <summary>
        /// Array of option ids. A null array and an empty array are different values to any code
        /// that checks for null.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] options;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAbstractGame() {
        }
    }

    /// <summary>
    /// Inheritance chain: TCashoutFilter, then TOperationListFilter, then TWalletsRepPeriodFilter.
    /// An instance therefore carries cashoutIds, initiatorMask and status from TCashoutFilter, plus
    /// these three extra criteria.
    /// </summary>
    public class TAccCashoutFilter : TCashoutFilter {
        public string accountMask;
        /// <summary>
        /// Face names as strings. The same string[] faces field appears in many filters here; each
        /// declares its own, as they share no base that holds it.
        /// </summary>
        public string[] faces;
        /// <summary>
        /// Nested attribute criteria. It stays null unless a TPlayerAttributesFilter is built and
        /// assigned.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerAttributesFilter playerAttributes;

        public TAccCashoutFilter() {
        }
    }

    /// <summary>
    /// Filters accounting operations by a single optional date, a face name, and transaction and
    /// wallet ids. It derives straight from TBaseFilter, so it also carries firstRecord,
    /// maxCountRecord and queryId.
    /// </summary>
    public class TAccOperationFilter : TBaseFilter {
        /// <summary>
        /// Nullable&lt;DateTime&gt;, so null means no date was given, as distinct from any real
        /// date including DateTime.MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> date;
        public string face;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid transactionId;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAccOperationFilter() {
        }
    }

    /// <summary>
    /// Identifies an accounting transaction by an account string and three subconto strings. It is
    /// used as the element type of TAccTransactionsFilter.transactions.
    /// </summary>
    public class TAccTransactionKey : TBaseTransportObject {
        public string account;
        public string subconto1;
        public string subconto2;
        public string subconto3;

        public TAccTransactionKey() {
        }
    }

    /// <summary>
    /// Derives from TRepPeriodFilter and narrows results by face, wallet and a list of
    /// TAccTransactionKey values. Each key holds four strings, so a list of two keys carries eight
    /// strings in total.
    /// </summary>
    public class TAccTransactionsFilter : TRepPeriodFilter {
        public string face;
        public Com.Torsatra.ServiceManager.TransportLayer.TAccTransactionKey[] transactions;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAccTransactionsFilter() {
        }
    }

    /// <summary>
    /// Accounting report filter. byMoneyType is a plain bool and therefore false unless set.
    /// </summary>
    public class TAccountingFilter : TRepPeriodFilter {
        public bool byMoneyType;
        public string[] faces;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAccountingFilter() {
        }
    }

    /// <summary>
    /// Carries amount, faces and initiatorLoginMask like TPlayerAdjustmentListFilter, but uses a
    /// plain userLoginMask string where that class uses a TPlayerLogin. The two are siblings under
    /// TOperationListFilter, so neither can stand in for the other.
    /// </summary>
    public class TAdjustmentListFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange amount;
        public string[] faces;
        public string initiatorLoginMask;
        public string userLoginMask;

        public TAdjustmentListFilter() {
        }
    }

    /// <summary>
    /// Mixes range types: TIntRange for click and view counts, TDateRange for the period. enabled
    /// is Nullable&lt;bool&gt;, so it has three states: null (unset), true and false.
    /// </summary>
    public class TAdvertisementFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TIntRange clickNumbers;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange datePeriod;
        public System.Nullable<bool> enabled;
        public string[] faces;
        public string name;
        public Com.Torsatra.ServiceManager.TransportLayer.TIntRange viewNumbers;

        public TAdvertisementFilter() {
        }
    }

    /// <summary>
    /// Extends TUserFilter with a reporting period and a wallet id.
    /// </summary>
    public class TAffiliateExpenseFilter : TUserFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange period;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAffiliateExpenseFilter() {
        }
    }

    /// <summary>
    /// Third level under TOperationListFilter, through TCreditBackFilter. It adds agent ids and a
    /// type array to the cashout, status and login-mask fields inherited from TCreditBackFilter.
    /// </summary>
    public class TAgentCreditBackFilter : TCreditBackFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] agentIds;
        /// <summary>
        /// Although the name is singular, this holds a TGuid array, so several types can be listed
        /// at once.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] type;

        public TAgentCreditBackFilter() {
        }
    }

    /// <summary>
    /// Report-period filter for agent expenses. Agent identity is matched through three separate
    /// strings (login, first name, last name) rather than one combined value.
    /// </summary>
    public class TAgentExpensesFilter : TRepPeriodFilter {
        public string agentLogin;
        public string[] faces;
        public string firstName;
        public string lastName;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TAgentExpensesFilter() {
        }
    }

    /// <summary>
    /// Derives from TIdListFilter, so besides these fields it carries idList and the TBaseFilter
    /// members firstRecord, maxCountRecord and queryId. Login and nickname use the uploadable
    /// TPlayerLogin and TPlayerNickName types rather than plain strings.
    /// </summary>
    public class TAgentGameRevenueFromPlayersFilter : TIdListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] linkActivity;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerNickName nickName;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerStatuses;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange reportingPeriod;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid walletType;

        public TAgentGameRevenueFromPlayersFilter() {
        }
    }

    /// <summary>
    /// Adds only a referred agent login string to the idList and base filter members.
    /// </summary>
    public class TAgentRevenueFromAgentsFilter : TIdListFilter {
        public string referredAgentLogin;

        public TAgentRevenueFromAgentsFilter() {
        }
    }

    /// <summary>
    /// Like TAgentGameRevenueFromPlayersFilter, it extends TIdListFilter with player identity and
    /// status criteria. It also has two date ranges and a referrer mask in place of a reporting
    /// period and wallet type.
    /// </summary>
    public class TAgentRevenueFromPlayersFilter : TIdListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange lastRevenueDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] linkActivity;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        /// <summary>
        /// Spelled nickname here, while TAgentGameRevenueFromPlayersFilter spells the same kind of
        /// field nickName. Name-based access must follow each class's spelling.
        /// </summary>
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerNickName nickname;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerStatuses;
        public string referrerMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange referringDate;

        public TAgentRevenueFromPlayersFilter() {
        }
    }

    /// <summary>
    /// Holds two alias criteria side by side: a three-state aliasIsSet and a mask string. Both can
    /// be set at once, and the class does not reconcile them. It is nested in TPlayerAnalizerFilter
    /// and TPlayersFilter.
    /// </summary>
    public class TAliasFilterValue : TBaseTransportObject {
        public System.Nullable<bool> aliasIsSet;
        public string aliasMask;

        public TAliasFilterValue() {
        }
    }

    /// <summary>
    /// Pairs an attribute id with a three-state enabled flag, where null leaves the state
    /// unspecified.
    /// </summary>
    public class TAttributeState : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid attribute;
        public System.Nullable<bool> enabled;

        public TAttributeState() {
        }
    }

    /// <summary>
    /// Avatar list filter. The login criterion uses TGamerLogin, one of the TUploadableFilterGuid
    /// subclasses, and status is an array of ids.
    /// </summary>
    public class TAvatarListFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange date;
        public string[] faces;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid guid;
        public Com.Torsatra.ServiceManager.TransportLayer.TGamerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;

        public TAvatarListFilter() {
        }
    }

    /// <summary>
    /// Carries only a list of player ids on top of the base filter fields.
    /// </summary>
    public class TBPAnalizerFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] players;

        public TBPAnalizerFilter() {
        }
    }

    /// <summary>
    /// Chain is TPlayerAdjustmentListFilter, then TOperationListFilter, then
    /// TWalletsRepPeriodFilter. It adds a type id array to the inherited amount, faces, initiator
    /// mask and login.
    /// </summary>
    public class TBalanceAdjustmentFilter : TPlayerAdjustmentListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] type;

        public TBalanceAdjustmentFilter() {
        }
    }

    /// <summary>
    /// Base of most filters in this namespace, directly or through TIdListFilter,
    /// TOperationListFilter and other intermediates. It holds the common firstRecord,
    /// maxCountRecord and queryId members.
    /// </summary>
    public class TBaseFilter : TBaseTransportObject {
        /// <summary>
        /// Both counters are Nullable&lt;long&gt;. Null is a separate state from 0: firstRecord = 0
        /// and firstRecord = null are different values for any code that inspects them.
        /// </summary>
        public System.Nullable<long> firstRecord;
        public System.Nullable<long> maxCountRecord;
        public string queryId;

        public TBaseFilter() {
        }
    }

    /// <summary>
    /// Black list filter over a date range, player ids, type ids and a free value string.
    /// </summary>
    public class TBlackListFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange dateRange;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] players;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] typesIdList;
        public string value;

        public TBlackListFilter() {
        }
    }

    /// <summary>
    /// Largest player-selection filter here. It uses TDecimalRange for balance and sums, TLongRange
    /// for counts such as rounds and deposits, TIntRange for birthDayOfMonth, and TDateRange for
    /// periods. Identity criteria come from the nested TPlayerEmail and TPlayerAttributesFilter
    /// objects.
    /// </summary>
    public class TBonusListFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange balance;
        public Com.Torsatra.ServiceManager.TransportLayer.TIntRange birthDayOfMonth;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] birthMonths;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] depositDeclinedStatus;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange depositsSum;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerEmail email;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange filterTimePeriod;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange gameRounds;
        /// <summary>
        /// Three-state: null leaves deposits unfiltered at this level, while true or false is an
        /// explicit value.
        /// </summary>
        public System.Nullable<bool> hasDeposits;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange haveOpennedAccount;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid letterTemplate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] levelGuids;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange notLoggedInFor;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange numberOfDeposits;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange numberOfWithdraws;
        /// <summary>
        /// Unlike hasDeposits, these two flags are plain bools, so both start false and "unset"
        /// cannot be told apart from false. The same pair appears in TMailingListFilter,
        /// TPlayersFilter and TPlayerGroups.
        /// </summary>
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerAttributesFilter playerAttributes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerGroupGuids;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerSexGuids;
        public string registrationPromoCode;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange totalLoses;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange totalWins;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userStatus;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange withdrawsSum;

        public TBonusListFilter() {
        }
    }

    /// <summary>
    /// Bot hand filter. handNumber is Nullable&lt;long&gt;, so null stays distinct from hand 0.
    /// </summary>
    public class TBotPokerHandFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange datePeriod;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameSessionGuid;
        public System.Nullable<long> handNumber;
        public string opponentNick;

        public TBotPokerHandFilter() {
        }
    }

    /// <summary>
    /// Shares its period, game names, opponent, stakes and table fields with
    /// TBotStrategyPokerSessionFilter. This class adds a strategy name mask where the other has a
    /// bot nick.
    /// </summary>
    public class TBotPokerSessionFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange datePeriod;
        public string[] gameNames;
        public string opponentNick;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange stakes;
        public string strategyNameMask;
        public string tableName;

        public TBotPokerSessionFilter() {
        }
    }

    /// <summary>
    /// Counterpart of TBotPokerSessionFilter, keyed by botNick instead of strategyNameMask. The two
    /// are separate TBaseFilter subclasses and are not interchangeable.
    /// </summary>
    public class TBotStrategyPokerSessionFilter : TBaseFilter {
        public string botNick;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange datePeriod;
        public string[] gameNames;
        public string opponentNick;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange stakes;
        public string tableName;

        public TBotStrategyPokerSessionFilter() {
        }
    }

    /// <summary>
    /// Campaign filter. Counts of referred players and webmasters use TLongRange, while revenue
    /// values use TDecimalRange.
    /// </summary>
    public class TCampaignFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] campaignType;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange referredPlayers;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange referredWebmasters;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange revenuePlayers;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange revenueWebmasters;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange startDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] webmasterId;

        public TCampaignFilter() {
        }
    }

    /// <summary>
    /// Intermediate base: TAccCashoutFilter derives from it. It adds cashout ids, an initiator mask
    /// and a status id array to TOperationListFilter.
    /// </summary>
    public class TCashoutFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] cashoutIds;
        public string initiatorMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;

        public TCashoutFilter() {
        }
    }

    /// <summary>
    /// Adds no fields to TAbstractGame. Only its runtime type tells it apart from other
    /// TAbstractGame entries, for example inside TGamesConfig.games.
    /// </summary>
    public class TCasinoGame : TAbstractGame {
        public TCasinoGame() {
        }
    }

    /// <summary>
    /// Full chargeback filter with faces, user login and user types. TPlayerChargebackFilter holds
    /// the shared subset but is a separate sibling class.
    /// </summary>
    public class TChargebackFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid depositId;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange depositStartPeriod;
        public string[] faces;
        public string initiatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid internalId;
        public string paymentMeansNumber;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] paymentSystemTypes;
        /// <summary>
        /// Nullable&lt;int&gt;, so null leaves the short id unset rather than meaning id 0.
        /// </summary>
        public System.Nullable<int> shortId;
        public string userLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userTypes;

        public TChargebackFilter() {
        }
    }

    /// <summary>
    /// Derives from TWalletsRepPeriodFilter. Unlike most status criteria here, status is a single
    /// TGuid rather than an array.
    /// </summary>
    public class TChecksListFilter : TWalletsRepPeriodFilter {
        public string accountMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid status;

        public TChecksListFilter() {
        }
    }

    /// <summary>
    /// Comp-point exchange filter. internalId and types are both id arrays, so either can select
    /// several values.
    /// </summary>
    public class TCompPointsExchangeFilter : TWalletsRepPeriodFilter {
        public string[] faces;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] internalId;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] types;

        public TCompPointsExchangeFilter() {
        }
    }

    /// <summary>
    /// Base of TAgentCreditBackFilter. It holds cashout ids, status ids and login masks for both
    /// initiator and user.
    /// </summary>
    public class TCreditBackFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] cashoutIds;
        public string initiatorLoginMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] status;
        public string userLoginMask;

        public TCreditBackFilter() {
        }
    }

    /// <summary>
    /// Date interval with both ends Nullable&lt;DateTime&gt;. Setting start with end left null
    /// gives an open-ended value. The class enforces no order, so start after end can be stored.
    /// Fields are declared end before start; declaration order does not indicate which is the lower
    /// bound.
    /// </summary>
    public class TDateRange : TBaseTransportObject {
        public System.Nullable<System.DateTime> end;
        public System.Nullable<System.DateTime> start;

        public TDateRange() {
        }
    }

    /// <summary>
    /// Range over TDecimal values, declared high before low. It is reused for amounts, balances and
    /// stakes throughout the filters here, and it does no checking of its own.
    /// </summary>
    public class TDecimalRange : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimal high;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimal low;

        public TDecimalRange() {
        }
    }

    /// <summary>
    /// Holds only a player id list beyond the base filter fields, like TBPAnalizerFilter.
    /// </summary>
    public class TDepositAnalizerFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] players;

        public TDepositAnalizerFilter() {
        }
    }

    /// <summary>
    /// Full deposit filter with faces, user login, user types and nested player attributes.
    /// TPlayerDepositFilter keeps a smaller set of the same payment fields.
    /// </summary>
    public class TDepositFilter : TOperationListFilter {
        public string externalId;
        public string[] faces;
        public string initiatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid internalId;
        public string paymentMeansNumber;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] paymentSystemTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerAttributesFilter playerAttributes;
        /// <summary>
        /// Nullable&lt;int&gt;; null means no short id was given.
        /// </summary>
        public System.Nullable<int> shortId;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;
        public string userLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userTypes;

        public TDepositFilter() {
        }
    }

    /// <summary>
    /// Derives from TWalletsFilter rather than a period filter, so the time bound comes from its
    /// own date range. Amount criteria are kept apart per balance kind, each in its own
    /// TDecimalRange.
    /// </summary>
    public class TDetailedTransactionHistoryFilter : TWalletsFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange bonusAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange cashAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange date;
        public string detailsMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange gameBonusAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] idList;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange initialBalance;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange initialBonusBalance;
        public string initiatorMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] operationTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange tournamentMoneyAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange tournamentTicketAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userIds;

        public TDetailedTransactionHistoryFilter() {
        }
    }

    /// <summary>
    /// Arguments rather than a filter: an optional comment string plus the ids of the game bonuses
    /// it names. It derives from TBaseTransportObject, so it has none of the TBaseFilter members.
    /// </summary>
    public class TExchangeGameBonusesArgs : TBaseTransportObject {
        public string comment;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] gameBonusIds;

        public TExchangeGameBonusesArgs() {
        }
    }

    /// <summary>
    /// Fraud criteria nested inside TPlayerLoginHistoryFilter.fraudFilter. It derives from
    /// TBaseTransportObject, not TBaseFilter, so it has no paging or query fields. banned is
    /// three-state.
    /// </summary>
    public class TFraudFilter : TBaseTransportObject {
        public System.Nullable<bool> banned;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] captchaResults;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] thirdPartySoft;

        public TFraudFilter() {
        }
    }

    /// <summary>
    /// Game bonus filter. login uses TPlayerLogin, and statusLastChangeRange narrows by when a
    /// bonus status last changed.
    /// </summary>
    public class TGameBonusListFilter : TOperationListFilter {
        public string description;
        public string[] faces;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] gameBonusGuids;
        public string gamesFilter;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange initialAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange statusLastChangeRange;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;

        public TGameBonusListFilter() {
        }
    }

    /// <summary>
    /// Identifiable category pairing a name with a meta type id. TGamesConfig carries these in
    /// gameFilterCategories.
    /// </summary>
    public class TGameGroupCategory : TIdentifiableTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameMetaType;
        public string name;

        public TGameGroupCategory() {
        }
    }

    /// <summary>
    /// Identifiable meta type holding only a name, listed in TGamesConfig.gameMetaTypes.
    /// </summary>
    public class TGameMetaType : TIdentifiableTransportObject {
        public string name;

        public TGameMetaType() {
        }
    }

    /// <summary>
    /// Derives from TWalletsFilter. Its owner, jackpot-type and type criteria match those in
    /// TJackpotsListFilter, but the two classes are unrelated siblings.
    /// </summary>
    public class TGamePotAdjustmentFilter : TWalletsFilter {
        public string creatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange dateRange;
        public string[] faceNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] jackpotTypes;
        public string name;
        public string ownerName;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] ownerTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] types;

        public TGamePotAdjustmentFilter() {
        }
    }

    /// <summary>
    /// Game room filter by creation date, game names, room ids and name, and used game parameter
    /// ids.
    /// </summary>
    public class TGameRoomFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange creationDate;
        public string[] gameNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] roomGuids;
        public string roomName;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] usedGameParameters;

        public TGameRoomFilter() {
        }
    }

    /// <summary>
    /// Session filter. Several identity criteria are uploadable wrapper types (THistoryGamerLogin,
    /// THistoryGamerNickname, TPlayerShortId) rather than raw strings. coinValues is a TMoney
    /// array, so several coin values can be listed.
    /// </summary>
    public class TGameSessionFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] availabilityTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] clients;
        public Com.Torsatra.ServiceManager.TransportLayer.TMoney[] coinValues;
        public string comment;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange datePeriod;
        public string[] faceNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange finishDatePeriod;
        public string[] gameNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid gameSessionId;
        public string ipAddress;
        public Com.Torsatra.ServiceManager.TransportLayer.THistoryGamerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] loginDeviceIds;
        public string machineNameMask;
        public Com.Torsatra.ServiceManager.TransportLayer.THistoryGamerNickname nickname;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] operatingSystems;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] players;
        public string roomName;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerShortId shortId;

        public TGameSessionFilter() {
        }
    }

    /// <summary>
    /// Identifiable game type with caption and name. TGamesConfig lists them in both gameTypes and
    /// bbjGameTypes.
    /// </summary>
    public class TGameType : TIdentifiableTransportObject {
        public string caption;
        public string name;

        public TGameType() {
        }
    }

    /// <summary>
    /// Login criterion as a TUploadableFilterGuid subclass with a single mask string.
    /// TGamerNickname, THistoryGamerLogin, THistoryGamerNickname and TLoggedSessionPlayerLogin
    /// share this exact shape but are distinct types.
    /// </summary>
    public class TGamerLogin : TUploadableFilterGuid {
        public string mask;

        public TGamerLogin() {
        }
    }

    public class TGamerNickname : TUploadableFilterGuid {
        public string mask;

        public TGamerNickname() {
        }
    }

    /// <summary>
    /// Bundles game configuration: type, meta type and category arrays, the games array and remote
    /// system games. games is typed TAbstractGame[], so one array can hold TCasinoGame,
    /// TAbstractClubGame and TOFCPokerGame instances together; readers must check each element's
    /// runtime type to reach subclass fields such as maxSeats.
    /// </summary>
    public class TGamesConfig : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TGameType[] bbjGameTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameGroupCategory[] gameFilterCategories;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameMetaType[] gameMetaTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGameType[] gameTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TAbstractGame[] games;
        public Com.Torsatra.ServiceManager.TransportLayer.TRemoteSystemGames[] remoteSystemGames;

        public TGamesConfig() {
        }
    }

    /// <summary>
    /// Adds face names to the inherited TWalletsFilter members.
    /// </summary>
    public class TGamesListFilter : TWalletsFilter {
        public string[] faceNames;

        public TGamesListFilter() {
        }
    }

    /// <summary>
    /// Include and exclude id lists kept as separate arrays. The class does not define what happens
    /// to an id in both lists. Base of TPlayerGuidAttributeFilter.
    /// </summary>
    public class TGuidFilter : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] excludes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] includes;

        public TGuidFilter() {
        }
    }

    public class THistoryGamerLogin : TUploadableFilterGuid {
        public string mask;

        public THistoryGamerLogin() {
        }
    }

    public class THistoryGamerNickname : TUploadableFilterGuid {
        public string mask;

        public THistoryGamerNickname() {
        }
    }

    /// <summary>
    /// Adds a single id list to TBaseFilter. It is the base for the agent revenue filters and the
    /// player device list filters.
    /// </summary>
    public class TIdListFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] idList;

        public TIdListFilter() {
        }
    }

    /// <summary>
    /// Integer interval with Nullable&lt;int&gt; ends. For birthDayOfMonth, from = 1 with to left
    /// null stores only a lower value, and the class does not check that from is at most to.
    /// </summary>
    public class TIntRange : TBaseTransportObject {
        public System.Nullable<int> from;
        public System.Nullable<int> to;

        public TIntRange() {
        }
    }

    /// <summary>
    /// Jackpot list filter. simulated is three-state, so null leaves simulated and real jackpots
    /// both unselected at this level.
    /// </summary>
    public class TJackpotsListFilter : TWalletsFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] bbjGameTypes;
        public string[] faceNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] jackpotTypes;
        public string name;
        public string ownerName;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] ownerTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid referenceId;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange reportingPeriod;
        public System.Nullable<bool> simulated;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;

        public TJackpotsListFilter() {
        }
    }

    /// <summary>
    /// Same mask-only shape as TGamerLogin. It is used as the login criterion of
    /// TPlayerLoginHistoryFilter.
    /// </summary>
    public class TLoggedSessionPlayerLogin : TUploadableFilterGuid {
        public string mask;

        public TLoggedSessionPlayerLogin() {
        }
    }

    /// <summary>
    /// Long interval with Nullable&lt;long&gt; ends, declared high before low. It is used for
    /// count-like criteria such as deposits, rounds and login gaps.
    /// </summary>
    public class TLongRange : TBaseTransportObject {
        public System.Nullable<long> high;
        public System.Nullable<long> low;

        public TLongRange() {
        }
    }

    /// <summary>
    /// Mailing filter that largely repeats the player-selection fields of TBonusListFilter. Here
    /// deposit is a single TGuid, depositsCount uses TIntRange, and the account date field is
    /// spelled haveOpenedAccount.
    /// </summary>
    public class TMailingListFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerAttributesFilter attributes;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange balance;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid deposit;
        public Com.Torsatra.ServiceManager.TransportLayer.TIntRange depositsCount;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange depositsSum;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerEmail email;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange haveOpenedAccount;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid letterTemplate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] levelGuids;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public string[] networkNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TLongRange notLoggedInFor;
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerGroupGuids;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerSexGuids;
        public string registrationPromoCode;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] userStatus;

        public TMailingListFilter() {
        }
    }

    /// <summary>
    /// Adds no fields to TAbstractClubGame. Its runtime type is what marks an entry in
    /// TGamesConfig.games.
    /// </summary>
    public class TOFCPokerGame : TAbstractClubGame {
        public TOFCPokerGame() {
        }
    }

    /// <summary>
    /// Adds no fields to TWalletsRepPeriodFilter. It groups the operation filters (cashout, credit
    /// back, deposit, withdrawal, chargeback, adjustment, game bonus) under one base type.
    /// </summary>
    public class TOperationListFilter : TWalletsRepPeriodFilter {
        public TOperationListFilter() {
        }
    }

    /// <summary>
    /// Base of TBalanceAdjustmentFilter. Compared with the sibling TAdjustmentListFilter, it
    /// identifies the player through a TPlayerLogin.
    /// </summary>
    public class TPlayerAdjustmentListFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange amount;
        public string[] faces;
        public string initiatorLoginMask;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;

        public TPlayerAdjustmentListFilter() {
        }
    }

    /// <summary>
    /// Derives from TWalletFilter, not TWalletsFilter. It adds alias, balance, bonus, date, login,
    /// player, status and suspicion criteria.
    /// </summary>
    public class TPlayerAnalizerFilter : TWalletFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TAliasFilterValue aliasFilterValue;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange balance;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange bonus;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange date;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] players;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] suspicionsId;

        public TPlayerAnalizerFilter() {
        }
    }

    /// <summary>
    /// Composite player attribute criteria: a TStringFilter for the local favorite game, a
    /// TGuidFilter for the remote one, and one TPlayerGuidAttributeFilter per attribute type. It is
    /// nested in the cashout, bonus, deposit, mailing and players filters.
    /// </summary>
    public class TPlayerAttributesFilter : TBaseTransportObject {
        public Com.Torsatra.ServiceManager.TransportLayer.TStringFilter favoriteGameLocal;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuidFilter favoriteGameRemote;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerGuidAttributeFilter[] guidAttributes;

        public TPlayerAttributesFilter() {
        }
    }

    /// <summary>
    /// Player-scoped chargeback filter. It drops the faces, user login, user types and short id
    /// held by TChargebackFilter.
    /// </summary>
    public class TPlayerChargebackFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid depositId;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange depositStartPeriod;
        public string initiatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid internalId;
        public string paymentMeansNumber;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] paymentSystemTypes;

        public TPlayerChargebackFilter() {
        }
    }

    /// <summary>
    /// Player-scoped deposit filter that keeps payment and status criteria but omits the user and
    /// attribute fields of TDepositFilter.
    /// </summary>
    public class TPlayerDepositFilter : TOperationListFilter {
        public string externalId;
        public string initiatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid internalId;
        public string paymentMeansNumber;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] paymentSystemTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;

        public TPlayerDepositFilter() {
        }
    }

    /// <summary>
    /// Email criterion as a TUploadableFilterGuid subclass holding one mask string. It is nested in
    /// TBonusListFilter and TMailingListFilter.
    /// </summary>
    public class TPlayerEmail : TUploadableFilterGuid {
        public string emailMask;

        public TPlayerEmail() {
        }
    }

    /// <summary>
    /// Group membership values on their own: the two permanent flags (both false by default) and a
    /// list of group ids.
    /// </summary>
    public class TPlayerGroups : TBaseTransportObject {
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerGroupGuids;

        public TPlayerGroups() {
        }
    }

    /// <summary>
    /// A TGuidFilter tied to one attribute type. TPlayerAttributesFilter holds an array of these,
    /// one per attribute.
    /// </summary>
    public class TPlayerGuidAttributeFilter : TGuidFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid attributeType;

        public TPlayerGuidAttributeFilter() {
        }
    }

    /// <summary>
    /// Device list filter on TIdListFilter. deviceId is Nullable&lt;long&gt; here, while
    /// TPlayerLoginDeviceListFilter uses a TGuid device id.
    /// </summary>
    public class TPlayerIovationDeviceListFilter : TIdListFilter {
        public System.Nullable<long> deviceId;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange lastUsedDate;
        public string loginMask;

        public TPlayerIovationDeviceListFilter() {
        }
    }

    /// <summary>
    /// Login criterion holding loginMask on top of TUploadableFilterGuid. It is reused by many
    /// player and operation filters in this namespace.
    /// </summary>
    public class TPlayerLogin : TUploadableFilterGuid {
        public string loginMask;

        public TPlayerLogin() {
        }
    }

    /// <summary>
    /// Login device filter with client and operating-system type arrays and a TPlayerLogin
    /// criterion.
    /// </summary>
    public class TPlayerLoginDeviceListFilter : TIdListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] clientTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid deviceId;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange lastUsedDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] operatingSystemTypes;

        public TPlayerLoginDeviceListFilter() {
        }
    }

    /// <summary>
    /// Login history filter. Login and logout dates are separate TDateRange values, and fraud
    /// criteria are nested through TFraudFilter. The device id uses Nullable&lt;long&gt;, so null
    /// leaves it unset.
    /// </summary>
    public class TPlayerLoginHistoryFilter : TBaseFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] clients;
        public string description;
        public string[] faces;
        public Com.Torsatra.ServiceManager.TransportLayer.TFraudFilter fraudFilter;
        public System.Nullable<long> iovationDeviceId;
        public string ipAddress;
        public Com.Torsatra.ServiceManager.TransportLayer.TLoggedSessionPlayerLogin login;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange loginDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] loginDeviceIds;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] loginType;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange logoutDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] operatingSystems;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerIds;
        public string userAgent;

        public TPlayerLoginHistoryFilter() {
        }
    }

    /// <summary>
    /// Nickname criterion with a single mask, as a TUploadableFilterGuid subclass.
    /// </summary>
    public class TPlayerNickName : TUploadableFilterGuid {
        public string nickNameMask;

        public TPlayerNickName() {
        }
    }

    /// <summary>
    /// Short id criterion. It wraps a Nullable&lt;int&gt;, so the wrapper can exist with no id set.
    /// </summary>
    public class TPlayerShortId : TUploadableFilterGuid {
        public System.Nullable<int> shortId;

        public TPlayerShortId() {
        }
    }

    /// <summary>
    /// Player statistics filter over a reporting period, with login, network names and a wallet id.
    /// </summary>
    public class TPlayerStatisticsFilter : TRepPeriodFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerLogin login;
        public string[] networkNames;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        public TPlayerStatisticsFilter() {
        }
    }

    /// <summary>
    /// Player-scoped withdrawal filter. cashoutId is a single TGuid here, whereas TCashoutFilter
    /// takes an array.
    /// </summary>
    public class TPlayerWithdrawalFilter : TOperationListFilter {
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid cashoutId;
        public string externalId;
        public string initiatorLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid internalId;
        public string paymentMeansNumber;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] paymentSystemTypes;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statuses;

        public TPlayerWithdrawalFilter() {
        }
    }

    /// <summary>
    /// Broad player search filter. It combines raw strings (email, names, phone, ssn, nickName)
    /// with structured criteria: alias value, attributes, TDecimalRange balance, TIntRange birth
    /// day and TDateRange dates. Three-state flags (receiveNews, trusted) sit beside plain-bool
    /// group flags that default to false.
    /// </summary>
    public class TPlayersFilter : TBaseFilter {
        public string accountMask;
        public string affiliateLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TAliasFilterValue aliasFilterValue;
        public Com.Torsatra.ServiceManager.TransportLayer.TPlayerAttributesFilter attributes;
        public Com.Torsatra.ServiceManager.TransportLayer.TDecimalRange balanceAmount;
        public Com.Torsatra.ServiceManager.TransportLayer.TIntRange birthDayOfMonth;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] birthMonths;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid country;
        public string email;
        public string firstName;
        public string fullName;
        public string ipAddress;
        public string lastName;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange lastVisitDate;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] levelGuids;
        public string[] networkNames;
        public string nickName;
        public bool permanentlyExcludedFromGroups;
        public bool permanentlyIncludedInGroups;
        public string phone;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] playerGroupGuids;
        public System.Nullable<bool> receiveNews;
        public string referringPlayerLogin;
        public Com.Torsatra.ServiceManager.TransportLayer.TDateRange regDate;
        public string registrationPromoCode;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] sexGuids;
        /// <summary>
        /// Nullable&lt;int&gt;; left null, it sets no short id criterion, as distinct from 0.
        /// </summary>
        public System.Nullable<int> shortId;
        public string ssn;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid[] statusesIdList;
        public System.Nullable<bool> trusted;
        public Com.Torsatra.ServiceManager.TransportLayer.TGuid wallet;

        /// <summary>
        /// Leaves all criteria at their defaults: null for references, arrays and Nullable fields,
        /// false for the two group flags.
        /// </summary>
        public TPlayersFilter() {
        }
    }
}
