/*
 * Declares one asynchronous contract in the Com.Torsatra.ServiceManager.TransportLayer namespace.
 * It is a single public interface. Every member except dummyOp takes a string sessionId as its
 * first argument and returns Task<TReturnObjects>, so each outcome reaches the caller through one
 * wrapper type once the task is awaited. The other inputs take three forms: single TGuid
 * identifiers, TGuid arrays for batch operations, or one dedicated argument, filter or entity
 * object per call, sometimes with primitive flags and counts beside them. The interface holds no
 * state and fixes no call order; any sequencing between members is left to implementers.
 */
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Because the interface is public, changing any signature here breaks every implementing class
    /// and every caller, and adding a member forces each implementer to supply it. Members are
    /// listed alphabetically by name, with the four CanceledTournament_ members first. They mix
    /// camelCase with one underscore-prefixed group, so callers and implementers must use each name
    /// exactly as written. A failed operation can surface either inside the returned TReturnObjects
    /// or as a faulted task that rethrows on await; the signatures alone do not say which.
    /// </summary>
    public interface ICasinoManagerService
    {
        /// <summary>
        /// The four CanceledTournament_ members use an underscored prefix instead of the camelCase
        /// used elsewhere, and three of them take a dedicated args object. Reflection-based or
        /// name-matching callers must reproduce the underscore and the capital C exactly.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_calculateRuleParameters(string sessionId, TCanceledTournamentCalculateRuleParametersArgs args);

        Task<TReturnObjects> CanceledTournament_distributePrizes(string sessionId, TCanceledTournamentDistributePrizesArgs args);

        Task<TReturnObjects> CanceledTournament_getPlayers(string sessionId, TCanceledTournamentGetPlayersArgs args);

        /// <summary>
        /// Unlike its three CanceledTournament_ siblings, this member takes a bare TGuid rather
        /// than an args object. Callers looking up state need only the tournament identifier, with
        /// no wrapper to build.
        /// </summary>
        Task<TReturnObjects> CanceledTournament_getState(string sessionId, TGuid tournamentGuid);

        /// <summary>
        /// This is the first of many batch members that take a TGuid array. The signature does not
        /// say how null, empty or duplicate entries are treated; that is decided by the
        /// implementation, so callers should not assume one entry yields exactly one result.
        /// </summary>
        Task<TReturnObjects> activateClanMembers(string sessionId, TGuid[] memberGuids);

        Task<TReturnObjects> activateGeoIpProvider(string sessionId, TGuid providerType);

        Task<TReturnObjects> activatePrepaidCards(string sessionId, TActivatePrepaidCardsArgs args);

        Task<TReturnObjects> addContestParticipant(string sessionId, TAddContestParticipantArgs args);

        Task<TReturnObjects> addLotteryPrizePayment(string sessionId, TAddLotteryPrizePaymentArgs args);

        /// <summary>
        /// aliasesCount is a signed int, so the type admits zero and negative counts. Only the
        /// implementation can reject or clamp them. The matching removal member,
        /// deletePromoCodeAliases, takes the alias strings themselves rather than a count.
        /// </summary>
        Task<TReturnObjects> addPromoCodeAliases(string sessionId, TGuid promoCodeGuid, int aliasesCount);

        Task<TReturnObjects> addStoredDocument(string sessionId, TStoredDocument storedDocument);

        Task<TReturnObjects> adjustTournamentMoney(string sessionId, TAdjustTournamentMoneyArgs args);

        Task<TReturnObjects> appointClanMembersToRole(string sessionId, TGuid[] memberGuids, TGuid role);

        Task<TReturnObjects> approveClanJoiningRequests(string sessionId, TGuid[] requestGuids);

        /// <summary>
        /// Approving and cancelling a player-to-player transfer take the same pair of TGuids,
        /// transferId and transferType. A caller must keep both identifiers from whatever listing
        /// produced the transfer, not the id alone.
        /// </summary>
        Task<TReturnObjects> approvePlayerToPlayerTransfer(string sessionId, TGuid transferId, TGuid transferType);

        Task<TReturnObjects> archiveAvatarsPacks(string sessionId, TGuid[] guids);

        Task<TReturnObjects> archiveNews(string sessionId, TGuid[] newsGuids);

        Task<TReturnObjects> askCaptchaForGameSession(string sessionId, TGuid gameSessionGuid);

        Task<TReturnObjects> askCaptchaForTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        Task<TReturnObjects> assignCompPointsLevelToPlayer(string sessionId, TGuid levelGuid, TGuid[] playerGuids, string description, bool sendNotification);

        Task<TReturnObjects> assignPrepaidCards(string sessionId, TAssignPrepaidCardsArgs args);

        Task<TReturnObjects> banPlayerInTournament(string sessionId, TBanPlayerInTournamentArgs args);

        Task<TReturnObjects> banPlayerOnTable(string sessionId, TBanPlayerOnTableArgs args);

        /// <summary>
        /// The cancel request goes through a TCancelActiveQueryArgs object, while getActiveQueries
        /// further down takes only the session id. A listing can therefore be fetched with no
        /// arguments, but cancellation needs the args object built.
        /// </summary>
        Task<TReturnObjects> cancelActiveQuery(string sessionId, TCancelActiveQueryArgs query);

        Task<TReturnObjects> cancelPlayerNotification(string sessionId, TGuid notificationId);

        Task<TReturnObjects> cancelPlayerToPlayerTransfer(string sessionId, TGuid transferId, TGuid transferType);

        Task<TReturnObjects> cancelPrepaidCards(string sessionId, TGuid[] cardIds, string reason);

        Task<TReturnObjects> cancelRequestedReport(string sessionId, TGuid reportGuid);

        Task<TReturnObjects> cancelTournament(string sessionId, TCancelTournamentArgs args);

        /// <summary>
        /// withAllSubAgents is a separate flag from the ids array, so the same call covers both the
        /// listed agents only and, when set, a wider scope. Passing false limits the change to
        /// exactly the ids supplied.
        /// </summary>
        Task<TReturnObjects> changeAgentsPermissionsGroup(string sessionId, TGuid[] ids, TGuid groupGuid, bool withAllSubAgents);

        Task<TReturnObjects> changeBlackLabelState(string sessionId, TBlackLabelSettings args);

        Task<TReturnObjects> changeLockedBonusStatus(string sessionId, TChangeLockedBonusStatusArgs args);

        Task<TReturnObjects> changeMailingListRecordState(string sessionId, TMailingListChanges changes);

        Task<TReturnObjects> changePromotionUsageStatus(string sessionId, TChangePromotionUsageStatusArgs args);

        /// <summary>
        /// queryId here is a string, while getPlayerTournamentOpponentStatisticsHandsPage and
        /// getTournamentPlayerHandsHistoryPage take a TGuid queryId. Callers must pass each in its
        /// own declared type; the two are not interchangeable at compile time. The selected flag
        /// applies to the whole record set at once, unlike changeMailingListRecordState, which
        /// takes a TMailingListChanges object.
        /// </summary>
        Task<TReturnObjects> changeWholeMailingListRecordState(string sessionId, string queryId, bool selected);

        Task<TReturnObjects> checkLotteryTickets(string sessionId, TCheckLotteryTicketsArgs args);

        Task<TReturnObjects> checkPrepaidCardsBeforeActivation(string sessionId, TPrepaidCardIdentifiers identifiers);

        Task<TReturnObjects> checkPrepaidCardsBeforeAssignment(string sessionId, TPrepaidCardIdentifiers identifiers);

        /// <summary>
        /// All five access inputs arrive as separate values: a TGuid user type, a login string, an
        /// IP string and an array of rule TGuids. Nothing in the types constrains the IP format or
        /// requires the rule array to be non-empty, so validation rests with the implementation.
        /// </summary>
        Task<TReturnObjects> checkUserAccess(string sessionId, TGuid userType, string userLogin, string userIp, TGuid[] ruleGuids);

        /// <summary>
        /// Takes only the session id, so whatever storage it acts on is chosen from the session and
        /// not from any argument. It has the same argument shape as putInSessionFileStorage minus
        /// the data object.
        /// </summary>
        Task<TReturnObjects> clearFileStorage(string sessionId);

        Task<TReturnObjects> closeContest(string sessionId, TCloseContestArgs args);

        /// <summary>
        /// The poker and rummy close operations differ in shape. Here the table is a TGuid, while
        /// closeRummyTable takes a whole TRummyTable object. Both carry a force flag as the last
        /// argument.
        /// </summary>
        Task<TReturnObjects> closePokerTable(string sessionId, TGuid table, bool force);

        Task<TReturnObjects> closePromotion(string sessionId, TGuid promotionGuid);

        Task<TReturnObjects> closeRemoteGameSession(string sessionId, TRemoteGameSession remoteSession);

        Task<TReturnObjects> closeRummyTable(string sessionId, TRummyTable table, bool force);

        Task<TReturnObjects> closeTamperToken(string sessionId, TGuid tokenGuid, string comment);

        /// <summary>
        /// The transaction members come in three shapes. commitTransaction and restartTransaction
        /// each take one TGuid, while rollbackTransactions takes an array. A single rollback must
        /// therefore still be wrapped in a one-element array.
        /// </summary>
        Task<TReturnObjects> commitTransaction(string sessionId, TGuid transactionId);

        Task<TReturnObjects> completePokerLiveTournament(string sessionId, TGuid tournamentId);

        Task<TReturnObjects> confirmPlayersEmails(string sessionId, TGuid[] ids);

        /// <summary>
        /// continueAllTournaments and pauseAllTournaments act without any tournament list.
        /// continueTournament and pauseTournament take a TGuid array instead. Only the pause pair
        /// carries a reason string; neither continue member does.
        /// </summary>
        Task<TReturnObjects> continueAllTournaments(string sessionId);

        Task<TReturnObjects> continueTournament(string sessionId, TGuid[] tournamentGuids);

        Task<TReturnObjects> convertTournamentTicketsToCash(string sessionId, TGuid[] ticketGuids);

        Task<TReturnObjects> convertTournamentTicketsToTournamentMoney(string sessionId, TGuid[] ticketGuids);

        /// <summary>
        /// statuses is a TGuid array, so several statuses can be counted in one call. The result
        /// shape, one count per status or a single total, is not visible from the TReturnObjects
        /// return type.
        /// </summary>
        Task<TReturnObjects> countTournamentsByStatus(string sessionId, TGuid[] statuses);

        Task<TReturnObjects> countsSlotMachine(string sessionId);

        /// <summary>
        /// createAgent takes both a TAgentPersonal and a TAgentRevenueSettings in one call.
        /// setAgentPersonal and setAgentRevenueSettings later split these into separate members
        /// with different extra arguments.
        /// </summary>
        Task<TReturnObjects> createAgent(string sessionId, TAgentPersonal agentPersonal, TAgentRevenueSettings agentRevenueSettings);

        Task<TReturnObjects> createAgentPermissionsGroup(string sessionId, TPermissionsGroup group);

        Task<TReturnObjects> createBadBeatJackpot(string sessionId, TJackpot jackpot);

        Task<TReturnObjects> createBlindStructure(string sessionId, TBlindStructure blindStructure);

        Task<TReturnObjects> createBountyJackpot(string sessionId, TJackpot jackpot);

        /// <summary>
        /// The parameter is named blindStructure although its type is TChinesePokerPointsStructure.
        /// Named-argument calls must use blindStructure: as written. The same mismatch holds for
        /// createRakeStructure, updateChinesePokerPointsStructure and updateRakeStructure.
        /// </summary>
        Task<TReturnObjects> createChinesePokerPointsStructure(string sessionId, TChinesePokerPointsStructure blindStructure);

        Task<TReturnObjects> createClanTable(string sessionId, TCreateClanTableArgs args);

        Task<TReturnObjects> createGameParametersPreset(string sessionId, TGameParametersPreset preset);

        Task<TReturnObjects> createMedal(string sessionId, TMedal medal);

        /// <summary>
        /// The agent and player payment-means creators share one shape: owner TGuid, type TGuid and
        /// a TPaymentMeansProperty array. updatePaymentMeans later takes the same property array
        /// keyed by the payment-means TGuid alone.
        /// </summary>
        Task<TReturnObjects> createPaymentMeansForAgent(string sessionId, TGuid agentGuid, TGuid paymentMeansTypeGuid, TPaymentMeansProperty[] properties);

        Task<TReturnObjects> createPaymentMeansForPlayer(string sessionId, TGuid playerGuid, TGuid paymentMeansTypeGuid, TPaymentMeansProperty[] properties);

        Task<TReturnObjects> createPlayerAward(string sessionId, TCreatePlayerAward award);

        Task<TReturnObjects> createPlayerStatistics(string sessionId, TPlayerStatisticsSettings settings);

        /// <summary>
        /// Poker and rummy payout structures use the same TPayoutStructure type for creation and
        /// for update, so the type alone does not tell which game a structure belongs to. Only the
        /// member called decides that.
        /// </summary>
        Task<TReturnObjects> createPokerPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        Task<TReturnObjects> createPrepaidCards(string sessionId, TCreatePrepaidCardsArgs args);

        Task<TReturnObjects> createRakeStructure(string sessionId, TRakeStructure blindStructure);

        Task<TReturnObjects> createRequestedReport(string sessionId, TRequestedReportWizard report);

        Task<TReturnObjects> createRummyPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        /// <summary>
        /// Three of the four createTmpAuthorizationVia members take one TGuid for the affiliate,
        /// agent or player. The User variant at the end of the group takes only the session id, so
        /// its subject comes from the session itself.
        /// </summary>
        Task<TReturnObjects> createTmpAuthorizationViaAffiliate(string sessionId, TGuid affiliateId);

        Task<TReturnObjects> createTmpAuthorizationViaAgent(string sessionId, TGuid agentId);

        Task<TReturnObjects> createTmpAuthorizationViaPlayer(string sessionId, TGuid playerId);

        Task<TReturnObjects> createTmpAuthorizationViaUser(string sessionId);

        Task<TReturnObjects> createTournamentJackpot(string sessionId, TJackpot jackpot);

        /// <summary>
        /// Both transfer creators take a caller-supplied recordId, the two party TGuids, a
        /// transferGuid, a TMoney amount and a free-text comment. recordId comes before the party
        /// ids, so positional calls must keep that order. setLinkStatusBetweenAgentAndAgent and its
        /// relatives follow the same recordId-first pattern.
        /// </summary>
        Task<TReturnObjects> createTransferBetweenAgentAndPlayer(string sessionId, TGuid recordId, TGuid agentGuid, TGuid playerGuid, TGuid transferGuid, TMoney amount, string comment);

        Task<TReturnObjects> createTransferBetweenAgents(string sessionId, TGuid recordId, TGuid agentGuid, TGuid refAgentGuid, TGuid transferGuid, TMoney amount, string comment);

        Task<TReturnObjects> createWMaster(string sessionId, TWebmasterPersonal webmaster);

        Task<TReturnObjects> deactivatePrepaidCards(string sessionId, TGuid[] cardIds);

        Task<TReturnObjects> declineClanJoiningRequests(string sessionId, TGuid[] requestGuids);

        Task<TReturnObjects> delBlackListRecords(string sessionId, TGuid[] recordsId);

        Task<TReturnObjects> delMailTemplates(string sessionId, TGuid[] templatesGuids);

        /// <summary>
        /// Unlike most delete members, which take TGuid identifiers, this one takes a TStoredFile
        /// object. addStoredDocument, in turn, takes a TStoredDocument, so adding and deleting use
        /// different types.
        /// </summary>
        Task<TReturnObjects> delStoredDocument(string sessionId, TStoredFile storedFile);

        Task<TReturnObjects> deleteAdminAccessRole(string sessionId, TGuid roleGuid);

        Task<TReturnObjects> deleteAgentPermissionsGroup(string sessionId, TGuid groupId);

        Task<TReturnObjects> deleteAvatarsPacks(string sessionId, TGuid[] guids);

        Task<TReturnObjects> deleteClan(string sessionId, TGuid clanGuid);

        Task<TReturnObjects> deleteContestPayoutTemplate(string sessionId, TGuid template);

        Task<TReturnObjects> deleteFilter(string sessionId, TGuid filterGuid);

        Task<TReturnObjects> deleteGameBonuses(string sessionId, TGuid[] ids);

        /// <summary>
        /// deleteGameParametersPreset takes the whole TGameParametersPreset rather than its
        /// identifier, matching createGameParametersPreset. getGameParametersPreset, by contrast,
        /// looks a preset up by TGuid presetId.
        /// </summary>
        Task<TReturnObjects> deleteGameParametersPreset(string sessionId, TGameParametersPreset preset);

        Task<TReturnObjects> deleteLotteryPrizePayment(string sessionId, TDeleteLotteryPrizePaymentArgs args);

        Task<TReturnObjects> deleteMedal(string sessionId, TGuid medalId);

        Task<TReturnObjects> deleteNews(string sessionId, TGuid[] newsGuids);

        Task<TReturnObjects> deletePlayLimit(string sessionId, TGuid limitGuid);

        Task<TReturnObjects> deletePlayerComment(string sessionId, TGuid commentGuid);

        Task<TReturnObjects> deletePlayerStatistics(string sessionId, TGuid[] settingIds);

        Task<TReturnObjects> deleteProducts(string sessionId, TGuid[] guids);

        Task<TReturnObjects> deletePromoCodeAliases(string sessionId, TGuid promoCodeGuid, string[] aliases);

        Task<TReturnObjects> deletePseudonyms(string sessionId, TGuid[] guids);

        Task<TReturnObjects> deleteQuickSeatBlocks(string sessionId, TGuid[] blockIds);

        Task<TReturnObjects> deleteRequestedReports(string sessionId, TGuid[] reportGuids);

        Task<TReturnObjects> deleteTournamentTickets(string sessionId, TGuid[] ticketGuids);

        /// <summary>
        /// Two independent flags follow the settings id. All four combinations of
        /// closeCurrentContest and hideCurrentContest are expressible in the signature, so callers
        /// should set each deliberately rather than assume one implies the other.
        /// </summary>
        Task<TReturnObjects> disableContestSettings(string sessionId, TGuid settingsId, bool closeCurrentContest, bool hideCurrentContest);

        Task<TReturnObjects> disableTournament(string sessionId, TDisableTournamentArgs args);

        /// <summary>
        /// This is the only member without a sessionId parameter and the only one returning a bare
        /// Task with no TReturnObjects result. Awaiting it yields nothing beyond completion or a
        /// fault. Its three parameters are of three distinct types.
        /// </summary>
        Task dummyOp(TDummyObject dummyObject, TDummyObject2 dummyObject2, TDummyObject3 dummyObject3);

        Task<TReturnObjects> enableContestSettings(string sessionId, TEnableContestSettingsArgs args);

        Task<TReturnObjects> enableTournament(string sessionId, TEnableTournamentArgs args);

        /// <summary>
        /// One member with a bool enable covers both directions for a tournament series.
        /// enableTournament and disableTournament, by contrast, are separate members with their own
        /// args types.
        /// </summary>
        Task<TReturnObjects> enableTournamentSeries(string sessionId, TGuid tournamentSeriesGuid, bool enable);

        Task<TReturnObjects> exchangeGameBonuses(string sessionId, TExchangeGameBonusesArgs args);

        Task<TReturnObjects> excludeFromPlayerGroups(string sessionId, TExcludeToPlayerGroupsArgs args);

        Task<TReturnObjects> excludeMembersFromClan(string sessionId, TGuid[] memberGuids);

        /// <summary>
        /// The export members take filter objects of the same kinds used by their listing
        /// counterparts, such as TPrepaidCardListFilter here, also accepted by getPrepaidCardList.
        /// A filter built for a listing can thus be passed to the export unchanged.
        /// </summary>
        Task<TReturnObjects> exportPrepaidCardListToCsv(string sessionId, TPrepaidCardListFilter filter);

        Task<TReturnObjects> exportPromoCodeAliases(string sessionId, TExportPromoCodeAliasesArgs args);

        Task<TReturnObjects> exportWithdrawals(string sessionId, TWithdrawalFilter filter);

        Task<TReturnObjects> findAllTournamentSettings(string sessionId, TFindTournamentSettingsFilter filter);

        Task<TReturnObjects> findAllTournaments(string sessionId, TFindTournamentsFilter filter);

        /// <summary>
        /// Player lookup here is by login string scoped to a contest TGuid.
        /// findPokerTournamentPlayerRegistrationCandidate below needs two TGuids, the tournament
        /// and its settings, as well as the login.
        /// </summary>
        Task<TReturnObjects> findContestParticipantCandidate(string sessionId, TGuid contestGuid, string playerLogin);

        Task<TReturnObjects> findOnlineTournamentSettings(string sessionId, TFindTournamentSettingsFilter filter);

        Task<TReturnObjects> findOnlineTournaments(string sessionId, TFindTournamentsFilter filter);

        /// <summary>
        /// Both tournamentId and tournamentSettingsGuid are passed, as also in
        /// getPokerTournamentRegistrationInfo. A caller holding only one of the two cannot satisfy
        /// these signatures.
        /// </summary>
        Task<TReturnObjects> findPokerTournamentPlayerRegistrationCandidate(string sessionId, TGuid tournamentId, TGuid tournamentSettingsGuid, string playerLogin);

        Task<TReturnObjects> finishLottery(string sessionId, TGuid contestGuid);

        /// <summary>
        /// Takes an import batch TGuid plus TCsvProperties. The batch ids can be listed through
        /// listDataImportBatches, which takes a TRepPeriodFilter.
        /// </summary>
        Task<TReturnObjects> generateCsvFromImportBatch(string sessionId, TGuid importBatchId, TCsvProperties csvProperties);

        /// <summary>
        /// The getAcc members each take a filter object, most of them the shared TAccountingFilter.
        /// Others take a filter specific to one report, such as TAccCashoutFilter or
        /// TAccTransactionsFilter. One filter instance can therefore be reused across all the
        /// TAccountingFilter-based reports.
        /// </summary>
        Task<TReturnObjects> getAccAffWebmasterPayments(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccAffiliateExpense(string sessionId, TAffiliateExpenseFilter filter);

        Task<TReturnObjects> getAccAgentExpense(string sessionId, TAgentExpensesFilter filter);

        Task<TReturnObjects> getAccBalanceAdjustment(string sessionId, TBalanceAdjustmentFilter filter);

        Task<TReturnObjects> getAccBonusAdjustments(string sessionId, TPlayerAdjustmentListFilter filter);

        Task<TReturnObjects> getAccBotStrategiesExpences(string sessionId, TBotStrategyExpensesFilter filter);

        Task<TReturnObjects> getAccCashout(string sessionId, TAccCashoutFilter filter);

        Task<TReturnObjects> getAccCasinoBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccClansBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccClansGamesBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccClubGamesBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccFraudPlayers(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccOperation(string sessionId, TAccOperationFilter filter);

        Task<TReturnObjects> getAccPlayersBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccPlayersCompPointsBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccPromotionsExpenses(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccSummary(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAccTransactions(string sessionId, TAccTransactionsFilter filter);

        Task<TReturnObjects> getActiveQueries(string sessionId);

        Task<TReturnObjects> getAdminAccessRolesList(string sessionId, TAdminAccessRolesFilter filter);

        Task<TReturnObjects> getAdminForEdit(string sessionId, TGuid adminGuid);

        Task<TReturnObjects> getAdminPermissionsConfig(string sessionId);

        Task<TReturnObjects> getAdminsList(string sessionId, TAdminsFilter filter);

        Task<TReturnObjects> getAdvertisementImages(string sessionId, TGuid advertisementId);

        Task<TReturnObjects> getAdvertisements(string sessionId);

        Task<TReturnObjects> getAdvertisementsByFilter(string sessionId, TAdvertisementFilter filter);

        Task<TReturnObjects> getAffiliateRevenueAdjustment(string sessionId, TAdjustmentListFilter filter);

        Task<TReturnObjects> getAgentBalanceAdjustments(string sessionId, TAdjustmentListFilter filter);

        Task<TReturnObjects> getAgentCampaigns(string sessionId, TGetAgentCampaignsArgs args);

        /// <summary>
        /// Agent and player balance and wallet lookups take TGuid arrays of ids. getAgentsBalances
        /// and getPlayersBalances add a separate wallet TGuid before the list, so one call covers
        /// one wallet type across many ids.
        /// </summary>
        Task<TReturnObjects> getAgentCashWallets(string sessionId, TGuid[] idList);

        Task<TReturnObjects> getAgentCashouts(string sessionId, TCashoutFilter filter);

        Task<TReturnObjects> getAgentChargebacksForReferredPlayers(string sessionId, TOperationListFilter filter);

        Task<TReturnObjects> getAgentCreditBacks(string sessionId, TAgentCreditBackFilter filter);

        Task<TReturnObjects> getAgentCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        Task<TReturnObjects> getAgentDeposits(string sessionId, TOperationListFilter filter);

        Task<TReturnObjects> getAgentDetailedTransactionHistory(string sessionId, TDetailedTransactionHistoryFilter filter);

        Task<TReturnObjects> getAgentIpHistory(string sessionId, TAgentIpHistoryFilter filter);

        Task<TReturnObjects> getAgentRegistrationSettings(string sessionId);

        Task<TReturnObjects> getAgentRevenueAdjustment(string sessionId, TAdjustmentListFilter filter);

        Task<TReturnObjects> getAgentRevenueDefaultSettings(string sessionId);

        Task<TReturnObjects> getAgentRevenueFromAgents(string sessionId, TAgentRevenueFromAgentsFilter filter);

        Task<TReturnObjects> getAgentRevenueFromPlayers(string sessionId, TAgentRevenueFromPlayersFilter filter);

        Task<TReturnObjects> getAgentRevenueFromPlayersGames(string sessionId, TAgentGameRevenueFromPlayersFilter filter);

        Task<TReturnObjects> getAgentRevenuePayments(string sessionId, TAgentRevenuePaymentFilter filter);

        Task<TReturnObjects> getAgentRevenueSettings(string sessionId, TGetAgentRevenueSettingsArgs args);

        Task<TReturnObjects> getAgentRevenueSettingsParameters(string sessionId, TGuid[] agentIdList);

        Task<TReturnObjects> getAgentStatistics(string sessionId, TWalletFilter filter);

        /// <summary>
        /// TIdListFilter wraps an id list in an object, while neighbouring members such as
        /// getAgentsPersonal take a raw TGuid array. Callers must build the wrapper for
        /// getAgentSummaryInfo, getBotSummary, getRevenueFromPlayers and the other TIdListFilter
        /// members.
        /// </summary>
        Task<TReturnObjects> getAgentSummaryInfo(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getAgentToAgentTransfers(string sessionId, TAgentToAgentTransferFilter filter);

        Task<TReturnObjects> getAgentToPlayerTransfers(string sessionId, TAgentToPlayerTransferFilter filter);

        Task<TReturnObjects> getAgentVisibleCashWallets(string sessionId, TGuid agentGuid);

        Task<TReturnObjects> getAgentsBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAgentsBalances(string sessionId, TGuid wallet, TGuid[] idList);

        Task<TReturnObjects> getAgentsList(string sessionId, TAgentsFilter filter);

        Task<TReturnObjects> getAgentsNestedBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAgentsPaymentMeansList(string sessionId, TAgentsPaymentMeansListFilter filter);

        Task<TReturnObjects> getAgentsPersonal(string sessionId, TGuid[] ids);

        Task<TReturnObjects> getAgentsPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        Task<TReturnObjects> getAgentsRevenueSummary(string sessionId, TRepPeriodFilter filter);

        Task<TReturnObjects> getAgentsSummaryBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getAuditLog(string sessionId, TAuditLogFilter filter);

        Task<TReturnObjects> getAuditLogRecordDetailsView(string sessionId, TGuid logRecordGuid);

        Task<TReturnObjects> getAvailableCashoutMeansForAffiliate(string sessionId, TGuid webmasterGuid);

        Task<TReturnObjects> getAvailableCashoutMeansForAgent(string sessionId, TGuid agentGuid);

        /// <summary>
        /// The cashout-means lookups each take the owner TGuid. The cashout-request variant adds a
        /// cashoutRequestGuid after the player, and viewPaymentMeansSavedInCashoutRequest later
        /// needs only the request TGuid.
        /// </summary>
        Task<TReturnObjects> getAvailableCashoutMeansForCashoutRequest(string sessionId, TGuid playerGuid, TGuid cashoutRequestGuid);

        Task<TReturnObjects> getAvailableCashoutMeansForPlayer(string sessionId, TGuid playerGuid);

        /// <summary>
        /// nameMask is a free string and maxResults a signed int, so the type admits zero and
        /// negative limits. onlyPublished narrows by a flag rather than a status TGuid.
        /// </summary>
        Task<TReturnObjects> getAvatarsPackComboContent(string sessionId, string nameMask, bool onlyPublished, int maxResults);

        Task<TReturnObjects> getAvatarsPackForEdit(string sessionId, TGuid guid);

        Task<TReturnObjects> getAvatarsPackList(string sessionId, TAvatarsPackListFilter filter);

        Task<TReturnObjects> getAvatarsUsageStatistics(string sessionId);

        Task<TReturnObjects> getBPAnalizer(string sessionId, TBPAnalizerFilter filter);

        Task<TReturnObjects> getBadBeatMinCombinationConfigs(string sessionId);

        Task<TReturnObjects> getBansList(string sessionId, TBansListFilter filter);

        Task<TReturnObjects> getBlackLabelState(string sessionId);

        Task<TReturnObjects> getBlackList(string sessionId, TBlackListFilter filter);

        Task<TReturnObjects> getBlackListAnalizer(string sessionId, TBlackListFilter filter);

        Task<TReturnObjects> getBlindStructureList(string sessionId);

        Task<TReturnObjects> getBonusMailingList(string sessionId, TBonusListFilter filter);

        Task<TReturnObjects> getBonusRewardSettings(string sessionId);

        Task<TReturnObjects> getBotPokerHandHistory(string sessionId, TBotPokerHandFilter filter);

        /// <summary>
        /// Several history members take a filter plus a separate TGuid array of subjects, here
        /// botGuids after the filter. getPlayerRummyTableHistory reverses this, putting players
        /// before the filter, so positional calls must follow each member's own order.
        /// </summary>
        Task<TReturnObjects> getBotPokerSessionHistory(string sessionId, TBotPokerSessionFilter filter, TGuid[] botGuids);

        Task<TReturnObjects> getBotSlotMachineSessions(string sessionId, TBotSlotMachineSessionFilter filter);

        Task<TReturnObjects> getBotStrategiesAdjustments(string sessionId, TAdjustmentListFilter filter);

        Task<TReturnObjects> getBotStrategiesList(string sessionId, TBotStrategiesFilter filter);

        Task<TReturnObjects> getBotStrategyBalance(string sessionId, TRepPeriodFilter filter);

        Task<TReturnObjects> getBotStrategyPokerSessionHistory(string sessionId, TBotStrategyPokerSessionFilter filter, TGuid[] botStrategyGuids);

        Task<TReturnObjects> getBotStrategySummary(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getBotSummary(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getBotsList(string sessionId, TBotsFilter filter);

        Task<TReturnObjects> getCampaigns(string sessionId, TCampaignFilter filter);

        /// <summary>
        /// Captcha lookups come keyed three ways: by captcha TGuid, by game session TGuid, and by
        /// tournament player TGuid. askCaptchaForGameSession and askCaptchaForTournamentPlayer take
        /// the same two session and player keys.
        /// </summary>
        Task<TReturnObjects> getCaptchaHistoryForGameSession(string sessionId, TGuid gameSessionGuid);

        Task<TReturnObjects> getCaptchaHistoryForTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        Task<TReturnObjects> getCaptchaInfo(string sessionId, TGuid captchaGuid);

        Task<TReturnObjects> getCaptchaInfoBySession(string sessionId, TGuid gameSessionGuid);

        Task<TReturnObjects> getCaptchaInfoByTournamentPlayer(string sessionId, TGuid tournamentPlayerGuid);

        Task<TReturnObjects> getCaptchaReport(string sessionId, TCaptchaReportFilter filter);

        Task<TReturnObjects> getCashDropPaytable(string sessionId, TGuid contestGuid);

        Task<TReturnObjects> getCasinoGameSessions(string sessionId, TGameSessionFilter filter);

        Task<TReturnObjects> getChargebacks(string sessionId, TChargebackFilter filter);

        Task<TReturnObjects> getChatChannels(string sessionId);

        Task<TReturnObjects> getChatChannelsReport(string sessionId);

        Task<TReturnObjects> getChinesePokerMatchHistoryDetails(string sessionId, TPokerMatchHistoryDetailsFilter filter);

        Task<TReturnObjects> getChinesePokerPointsStructure(string sessionId, TGuid guid);

        Task<TReturnObjects> getClan(string sessionId, TGuid clanGuid);

        Task<TReturnObjects> getClanAdjustments(string sessionId, TClanAdjustmentsFilter filter);

        Task<TReturnObjects> getClanAuditLog(string sessionId, TClanAuditLogFilter filter);

        Task<TReturnObjects> getClanForEdit(string sessionId, TGuid clanGuid);

        Task<TReturnObjects> getClanGameTemplate(string sessionId, TGuid templateGuid);

        Task<TReturnObjects> getClanJoiningRequests(string sessionId, TClanJoiningRequestsFilter filter);

        Task<TReturnObjects> getClanMembersList(string sessionId, TClanMembersListFilter filter);

        Task<TReturnObjects> getClanPlayerPokerTableHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        Task<TReturnObjects> getClanPlayersPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        Task<TReturnObjects> getClanPokerGameSessions(string sessionId, TPokerGameSessionsFilter filter);

        Task<TReturnObjects> getClanPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        Task<TReturnObjects> getClanPokerTableHistory(string sessionId, TPokerTableFilter filter);

        Task<TReturnObjects> getClanPokerTableSettings(string sessionId, TGuid tableGuid);

        Task<TReturnObjects> getClanSummary(string sessionId, TGuid[] clanGuids);

        Task<TReturnObjects> getClanTransfers(string sessionId, TClanTransfersFilter filter);

        Task<TReturnObjects> getClansGamesBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getClansList(string sessionId, TClansListFilter filter);

        Task<TReturnObjects> getCommonPlayerTransfers(string sessionId, TCommonPlayerTransfersFilter filter);

        Task<TReturnObjects> getCommonTransferLimits(string sessionId);

        Task<TReturnObjects> getCompPointsAdjustments(string sessionId, TPlayerAdjustmentListFilter filter);

        Task<TReturnObjects> getCompPointsEarnSettings(string sessionId, TGuid type);

        Task<TReturnObjects> getCompPointsExchangeRateSettings(string sessionId, TGetCompPointsExchangeSettingsArgs args);

        Task<TReturnObjects> getCompPointsExchanges(string sessionId, TCompPointsExchangeFilter filter);

        Task<TReturnObjects> getCompPointsLevelChangeList(string sessionId, TPlayerLevelChangeFilter filter);

        Task<TReturnObjects> getCompPointsLevelsReport(string sessionId);

        Task<TReturnObjects> getCompPointsSettings(string sessionId);

        Task<TReturnObjects> getCompPointsSummary(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getContestEditorConfig(string sessionId);

        Task<TReturnObjects> getContestPayoutTemplates(string sessionId);

        Task<TReturnObjects> getContestRanks(string sessionId, TContestRanksFilter filter);

        Task<TReturnObjects> getContestSettings(string sessionId, TContestSettingsFilter filter);

        Task<TReturnObjects> getContestSettingsWizard(string sessionId, TGuid settingsGuid);

        Task<TReturnObjects> getContestsList(string sessionId, TContestListFilter filter);

        Task<TReturnObjects> getCurrenciesForPaymentSystem(string sessionId, TGuid paymentSystemType);

        /// <summary>
        /// retriverName is a string spelled as it stands. Named-argument calls must use that exact
        /// spelling. The currency is a TGuid, not a string code.
        /// </summary>
        Task<TReturnObjects> getCurrencyExchangeRateFromProvider(string sessionId, string retriverName, TGuid currency);

        Task<TReturnObjects> getCurrencyExchangeRatesForCalculation(string sessionId);

        Task<TReturnObjects> getCurrencyExchangeRatesForEdit(string sessionId);

        Task<TReturnObjects> getCurrencyExchangeRatesReport(string sessionId);

        Task<TReturnObjects> getCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        Task<TReturnObjects> getCustomAvatarList(string sessionId, TAvatarListFilter filter);

        Task<TReturnObjects> getDepositAnalizer(string sessionId, TDepositAnalizerFilter filter);

        Task<TReturnObjects> getDepositBonusSettings(string sessionId, TGuid[] idList);

        Task<TReturnObjects> getDepositLimits(string sessionId, TDepositLimitsFilter filter);

        Task<TReturnObjects> getDeposits(string sessionId, TDepositFilter filter);

        Task<TReturnObjects> getEcoPayzList(string sessionId, TChecksListFilter filter);

        Task<TReturnObjects> getEnabledClanGameTemplates(string sessionId);

        Task<TReturnObjects> getExtendedLotteryInfo(string sessionId, TGuid contestGuid);

        Task<TReturnObjects> getFreeGameSettings(string sessionId);

        Task<TReturnObjects> getGameBonusExchanges(string sessionId, TGameBonusExchangeFilter filter);

        Task<TReturnObjects> getGameBonuses(string sessionId, TGameBonusListFilter filter);

        Task<TReturnObjects> getGameClientsAppearanceSettings(string sessionId);

        Task<TReturnObjects> getGameMachineHistory(string sessionId, TGameMachineAuditLogFilter filter);

        Task<TReturnObjects> getGameParametersPreset(string sessionId, TGuid presetId);

        Task<TReturnObjects> getGameParametersWizardData(string sessionId, TGuid gameTableGuid);

        Task<TReturnObjects> getGameRestrictions(string sessionId, TGuid[] playersGuids);

        Task<TReturnObjects> getGameRoomStatistics(string sessionId, TGuid roomGuid);

        Task<TReturnObjects> getGameRoomWizardData(string sessionId, TGuid roomGuid);

        Task<TReturnObjects> getGameRoomsList(string sessionId, TGameRoomFilter filter);

        Task<TReturnObjects> getGameRoundList(string sessionId, TIdListFilter sessions);

        Task<TReturnObjects> getGameSessionStatistics(string sessionId, TGuid gameSessionId);

        /// <summary>
        /// The game is named by a string here, as in listGameParametersPresets and
        /// resetGameMachines, rather than by a TGuid. onlyForUsingGameParameters mirrors
        /// resetOnlyUsingGameParameters in the reset member.
        /// </summary>
        Task<TReturnObjects> getGameStatistics(string sessionId, string gameName, bool onlyForUsingGameParameters);

        /// <summary>
        /// The range comes as a TDateRange object rather than two DateTime values, and the table is
        /// a TGuid. getTournamentChatHistory, by contrast, takes only a tournament id with no
        /// range.
        /// </summary>
        Task<TReturnObjects> getGameTableChatHistory(string sessionId, TGuid tableId, TDateRange dateRange);

        Task<TReturnObjects> getGamesAccounting(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getGamesList(string sessionId, TGamesListFilter filter);

        Task<TReturnObjects> getGeneralClansSettings(string sessionId);

        Task<TReturnObjects> getGeoIpProvider(string sessionId, TGuid providerType);

        Task<TReturnObjects> getGoldJackpot(string sessionId, TGuid jackpotGuid);

        Task<TReturnObjects> getIovationSettings(string sessionId);

        Task<TReturnObjects> getIpLocation(string sessionId, string ipAddress);

        Task<TReturnObjects> getJackpot(string sessionId, TGuid jackpotGuid);

        Task<TReturnObjects> getJackpotsList(string sessionId, TJackpotsListFilter filter);

        /// <summary>
        /// offset and limit are signed ints that page through the stored file's data. The type
        /// allows negative or zero values, so any bounds checking is done by the implementation.
        /// setJokerslotMediaFileData is the write side, taking an int checksum and a session
        /// storage file TGuid instead.
        /// </summary>
        Task<TReturnObjects> getJokerslotMediaFileData(string sessionId, TGuid storedFileGuid, int offset, int limit);

        Task<TReturnObjects> getJokerslotSubgame(string sessionId, TGuid subgameGuid);

        Task<TReturnObjects> getJokerslotSubgamesList(string sessionId, TJokerslotSubgamesFilter filter);

        /// <summary>
        /// A single flag selects between two sets of supported coins. There is no other filtering
        /// argument.
        /// </summary>
        Task<TReturnObjects> getJokerslotSupportedCoins(string sessionId, bool forFreeGame);

        Task<TReturnObjects> getLivePokerTournaments(string sessionId, TLivePokerTournamentFilter filter);

        Task<TReturnObjects> getLosersStat(string sessionId, TPlayerStatisticsFilter filter);

        Task<TReturnObjects> getLotteryInfoForDrawing(string sessionId, TGuid contestGuid);

        Task<TReturnObjects> getLotteryTickets(string sessionId, TLotteryTicketsReportFilter filter);

        Task<TReturnObjects> getMailTemplateForEdit(string sessionId, TGuid templateGuid);

        Task<TReturnObjects> getMailTemplates(string sessionId, TMailTemplatesFilter filter);

        Task<TReturnObjects> getMailingList(string sessionId, TMailingListFilter filter);

        Task<TReturnObjects> getMedal(string sessionId, TGuid medalId);

        Task<TReturnObjects> getMonthlySpend(string sessionId, TMonthlySpendFilter filter);

        Task<TReturnObjects> getNews(string sessionId, TGuid newsId);

        Task<TReturnObjects> getNewsList(string sessionId, TNewsListFilter filter);

        Task<TReturnObjects> getOnlinePlayers(string sessionId, TPlayersOnlineFilter filter);

        Task<TReturnObjects> getP2PRevenuePayments(string sessionId, TPlayerRevenuePaymentFilter filter);

        Task<TReturnObjects> getPaymentMeansForEdit(string sessionId, TGuid paymentMeansGuid);

        Task<TReturnObjects> getPaymentMeansList(string sessionId, TPaymentMeansListFilter filter);

        Task<TReturnObjects> getPaymentSystemSettings(string sessionId, TPaymentSystemSettingsFilter filter);

        Task<TReturnObjects> getPaymentSystemSettingsForEdit(string sessionId, TGuid paymentSystemType);

        Task<TReturnObjects> getPeriodicCounters(string sessionId, TPeriodicCountersFilter filter);

        Task<TReturnObjects> getPlayLimitsForEdit(string sessionId);

        Task<TReturnObjects> getPlayerAnalizer(string sessionId, TPlayerAnalizerFilter filter);

        Task<TReturnObjects> getPlayerAuditLog(string sessionId, TPlayerAuditLogFilter filter);

        Task<TReturnObjects> getPlayerBoostPoolsHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        Task<TReturnObjects> getPlayerByNickNameOrShortId(string sessionId, TGePlayerByNicknameOrShortIdArgs args);

        Task<TReturnObjects> getPlayerCashoutRequest(string sessionId, TCashoutFilter filter);

        Task<TReturnObjects> getPlayerCashoutTaxInfo(string sessionId, TGuid playerGuid, TGuid wallet);

        Task<TReturnObjects> getPlayerCashouts(string sessionId, TCashoutFilter filter);

        Task<TReturnObjects> getPlayerCasinoGameSessions(string sessionId, TGameSessionFilter filter);

        Task<TReturnObjects> getPlayerChargebacks(string sessionId, TPlayerChargebackFilter filter);

        Task<TReturnObjects> getPlayerChatHistory(string sessionId, TPlayerChatHistoryFilter filter);

        Task<TReturnObjects> getPlayerComments(string sessionId, TGuid[] ids);

        Task<TReturnObjects> getPlayerCompPointsBalances(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getPlayerCurrencyExchanges(string sessionId, TCurrencyExchangeFilter filter);

        /// <summary>
        /// Takes both a TGuid array of players and a TDepositLimitsFilter. getDepositLimits, by
        /// contrast, takes the filter alone.
        /// </summary>
        Task<TReturnObjects> getPlayerDepositLimits(string sessionId, TGuid[] playerGuids, TDepositLimitsFilter filter);

        Task<TReturnObjects> getPlayerDeposits(string sessionId, TPlayerDepositFilter filter);

        Task<TReturnObjects> getPlayerDetailedTransactionHistory(string sessionId, TDetailedTransactionHistoryFilter filter);

        Task<TReturnObjects> getPlayerDisconnectionProtectionSetup(string sessionId);

        Task<TReturnObjects> getPlayerEmailSettings(string sessionId, TGetPlayerEmailSettingsFilter filter);

        Task<TReturnObjects> getPlayerExplorerSummaryReport(string sessionId, TGuid[] idList);

        Task<TReturnObjects> getPlayerFailedLoginRegistrationSettings(string sessionId, TGuid settingsGuid);

        Task<TReturnObjects> getPlayerForChangeStatus(string sessionId, TGuid playerId);

        Task<TReturnObjects> getPlayerGroupUsages(string sessionId, TGuid groupGuid);

        Task<TReturnObjects> getPlayerGroupsForEdit(string sessionId);

        Task<TReturnObjects> getPlayerHouseRevenue(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getPlayerInactivitySettings(string sessionId);

        Task<TReturnObjects> getPlayerIovationDeviceList(string sessionId, TPlayerIovationDeviceListFilter filter);

        Task<TReturnObjects> getPlayerIps(string sessionId, TIdListFilter filter);

        Task<TReturnObjects> getPlayerJokerslotSubgamesList(string sessionId, TJokerslotSubgamePlayerFilter filter);

        Task<TReturnObjects> getPlayerLevelsNames(string sessionId);

        Task<TReturnObjects> getPlayerLoginDeviceList(string sessionId, TPlayerLoginDeviceListFilter filter);

        Task<TReturnObjects> getPlayerLoginHistory(string sessionId, TPlayerLoginHistoryFilter filter);

        Task<TReturnObjects> getPlayerNotes(string sessionId, TPlayerNotesFilter filter);

        Task<TReturnObjects> getPlayerNotification(string sessionId, TGuid notificationId);

        Task<TReturnObjects> getPlayerNotificationSendingHistory(string sessionId, TGuid notificationId);

        Task<TReturnObjects> getPlayerNotificationsList(string sessionId, TPlayerNotificationListFilter filter);

        Task<TReturnObjects> getPlayerOpponentStatistics(string sessionId, TOpponentStatisticsFilter filter, TGuid[] players);

        Task<TReturnObjects> getPlayerPermissions(string sessionId);

        Task<TReturnObjects> getPlayerPokerGameStatistics(string sessionId, TPlayerPokerGameStatisticsFilter filter);

        Task<TReturnObjects> getPlayerPokerTableHistory(string sessionId, TPokerGameSessionsFilter filter, TGuid[] players);

        Task<TReturnObjects> getPlayerPokerTournamentStatistics(string sessionId, TPlayerPokerTournamentStatisticsFilter filter);

        Task<TReturnObjects> getPlayerRegistrationSettings(string sessionId, TGuid settingsGuid);

        Task<TReturnObjects> getPlayerRummyHandsHistory(string sessionId, TRummyHandFilter filter);

        /// <summary>
        /// Parameter order here is players then filter, the reverse of getPlayerPokerTableHistory
        /// and the other filter-plus-array members. Swapping them fails to compile because the
        /// types differ, but named arguments avoid the confusion.
        /// </summary>
        Task<TReturnObjects> getPlayerRummyTableHistory(string sessionId, TGuid[] players, TRummyTableFilter filter);

        Task<TReturnObjects> getPlayerSummaryBalances(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getPlayerTournamentOpponentStatistics(string sessionId, TTournamentOpponentStatisticsFilter filter, TGuid[] players);

        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsDetails(string sessionId, TTournamentOpponentStatisticsDetailsFilter filter);

        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsHands(string sessionId, TPlayerTournamentOpponentStatisticsHandsFilter filter);

        /// <summary>
        /// This is the paged form of opponent hand statistics. The tournament, the gamer TGuid
        /// array, a TGuid queryId and a handId place the page, and a long maxCountRecord caps its
        /// size. getTournamentPlayerHandsHistoryPage uses the same placement fields for a single
        /// tournament player.
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsHandsPage(string sessionId, TGuid tournamentId, TGuid[] gamerIds, TGuid queryId, TGuid handId, long maxCountRecord);

        /// <summary>
        /// queryId is a string here but a TGuid in the hands-page member just above. resultId is a
        /// further TGuid, and the filter is TTournamentOpponentTournamentsFilter.
        /// </summary>
        Task<TReturnObjects> getPlayerTournamentOpponentStatisticsTournaments(string sessionId, string queryId, TGuid resultId, TTournamentOpponentTournamentsFilter filter);

        Task<TReturnObjects> getPlayerVisibleExternalWallets(string sessionId, TGuid playerGuid);

        Task<TReturnObjects> getPlayerVisibleGeneralWallets(string sessionId, TGuid playerGuid);

        Task<TReturnObjects> getPlayerWithdrawals(string sessionId, TPlayerWithdrawalFilter filter);

        Task<TReturnObjects> getPlayersBalances(string sessionId, TGuid wallet, TGuid[] idList);

        Task<TReturnObjects> getPlayersContestList(string sessionId, TContestListFilter filter);

        Task<TReturnObjects> getPlayersForChangeStatus(string sessionId, TGuid[] playerIds);

        Task<TReturnObjects> getPlayersPaymentMeansList(string sessionId, TPlayersPaymentMeansListFilter filter);

        Task<TReturnObjects> getPlayersPersonal(string sessionId, TGuid[] ids);

        Task<TReturnObjects> getPlayersPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        /// <summary>
        /// The hands-history members come in pairs: a first request with TPokerHandFilter and a
        /// page request with TPokerHandsPageFilter. The same split appears for player, general and
        /// tournament hand histories.
        /// </summary>
        Task<TReturnObjects> getPlayersPokerHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        Task<TReturnObjects> getPlayersReferringSettings(string sessionId, TIdListFilter playersIdList);

        Task<TReturnObjects> getPlayersRestrictions(string sessionId, TPlayersRestrictionsFilter filter);

        Task<TReturnObjects> getPlayersSummary(string sessionId, TGuid[] filter);

        Task<TReturnObjects> getPlayersSummaryByFilter(string sessionId, TPlayersListFilter filter);

        Task<TReturnObjects> getPokerBlindStructure(string sessionId, TGuid guid);

        Task<TReturnObjects> getPokerBoostPoolsHistory(string sessionId, TPokerTableFilter filter);

        Task<TReturnObjects> getPokerBoostPoolsList(string sessionId, TPokerTableGroupFilter filter);

        Task<TReturnObjects> getPokerBoostPoolsSessions(string sessionId, TPokerGameSessionsFilter filter);

        Task<TReturnObjects> getPokerGameSessions(string sessionId, TPokerGameSessionsFilter filter);

        Task<TReturnObjects> getPokerGameStatistics(string sessionId, TPokerGameStatisticsFilter filter);

        Task<TReturnObjects> getPokerGameStatisticsHandsHistory(string sessionId, TPokerGameStatisticsHandFilter filter);

        Task<TReturnObjects> getPokerHandHistoryDetails(string sessionId, TPokerHandHistoryDetailsFilter filter);

        Task<TReturnObjects> getPokerHandsHistory(string sessionId, TPokerHandFilter filter);

        Task<TReturnObjects> getPokerHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        Task<TReturnObjects> getPokerPayoutStructure(string sessionId, TGuid[] guids);

        Task<TReturnObjects> getPokerPayoutStructureList(string sessionId);

        Task<TReturnObjects> getPokerPrivateTablesSettings(string sessionId, TPokerPrivateTablesSettingsFilter filter);

        Task<TReturnObjects> getPokerTableGroupList(string sessionId, TPokerTableGroupFilter filter);

        Task<TReturnObjects> getPokerTableGroupSettingsById(string sessionId, TGuid guid);

        Task<TReturnObjects> getPokerTableHistory(string sessionId, TPokerTableFilter filter);

        Task<TReturnObjects> getPokerTableStatisticsByPosition(string sessionId, TPokerTableStatisticsByPositionFilter filter);

        Task<TReturnObjects> getPokerTimeoutsSettings(string sessionId);

        /// <summary>
        /// Despite its singular name, this member takes a TGuid array of tournament history ids, so
        /// several tournaments can be asked for in one call.
        /// </summary>
        Task<TReturnObjects> getPokerTournamentInfo(string sessionId, TGuid[] tournamentHistoryIds);

        Task<TReturnObjects> getPokerTournamentPlayersHistory(string sessionId, TPokerTournamentPlayerHistoryFilter filter);

        Task<TReturnObjects> getPokerTournamentRegistrationInfo(string sessionId, TGuid tournamentId, TGuid tournamentSettingsGuid);

        Task<TReturnObjects> getPokerTournamentSeries(string sessionId, TGuid seriesGuid);

        Task<TReturnObjects> getPokerTournamentSettings(string sessionId, TPokerTournamentSettingsFilter filter);

        Task<TReturnObjects> getPokerTournamentSettingsByGuids(string sessionId, TIdListFilter filter);

        Task<TReturnObjects> getPokerTournamentStatistics(string sessionId, TPokerTournamentStatisticsFilter filter);

        Task<TReturnObjects> getPokerTournamentStatisticsHandsHistory(string sessionId, TPokerTournamentStatisticsHandFilter filter);

        Task<TReturnObjects> getPokerTournamentStatisticsHistory(string sessionId, TPokerTournamentStatisticsHistoryFilter filter);

        Task<TReturnObjects> getPokerTournamentTables(string sessionId, TPokerTournamentTableFilter filter);

        Task<TReturnObjects> getPokerTournamentsHistory(string sessionId, TPokerTournamentHistoryFilter filter);

        Task<TReturnObjects> getPokerWindfallHistory(string sessionId, TPokerWindfallHistoryFilter filter);

        Task<TReturnObjects> getPokerWindfallPlayersHistory(string sessionId, TPokerWindfallPlayerHistoryFilter filter);

        Task<TReturnObjects> getPokerWindfallSettings(string sessionId, TWindfallTournamentSettingsFilter filter);

        Task<TReturnObjects> getPokerWindfallSettingsByGuids(string sessionId, TIdListFilter filter);

        Task<TReturnObjects> getPredefinedAvatarsSettings(string sessionId);

        Task<TReturnObjects> getPrepaidCardList(string sessionId, TPrepaidCardListFilter filter);

        Task<TReturnObjects> getPrepaidCardTransactionList(string sessionId, TPrepaidCardTransactionListFilter filter);

        Task<TReturnObjects> getPrepaidCardsBalance(string sessionId, TAccountingFilter filter);

        Task<TReturnObjects> getPrepaidCardsSeries(string sessionId, TPrepaidCardsSeriesFilter filter);

        Task<TReturnObjects> getProductForEdit(string sessionId, TGuid productGuid);

        Task<TReturnObjects> getProductsList(string sessionId, TProductListFilter filter);

        /// <summary>
        /// massMode is the only argument here. validatePromoCodeForGiveBonusAndReturnBonuses takes
        /// the same flag plus the promo code string, so callers should pass the same massMode value
        /// to both when they go together.
        /// </summary>
        Task<TReturnObjects> getPromoCodesForGiveBonus(string sessionId, bool massMode);

        Task<TReturnObjects> getPromotionForEdit(string sessionId, TGuid promotionGuid);

        Task<TReturnObjects> getPromotionPayoutDetails(string sessionId, TGuid promotionPayoutDetailsType, TGuid promotionId);

        Task<TReturnObjects> getPromotionSchedule(string sessionId, TGuid promotionGuid);

        Task<TReturnObjects> getPromotionalCodeForEdit(string sessionId, TGuid promoCodeId);

        Task<TReturnObjects> getPromotionalCodes(string sessionId, TPromocodeFilter filter);

        Task<TReturnObjects> getPromotionsBonusHistory(string sessionId, TPromotionsBonusHistoryFilter filter);

        Task<TReturnObjects> getPromotionsBonusRewards(string sessionId, TPromotionsBonusRewardsFilter filter);

        Task<TReturnObjects> getPromotionsList(string sessionId, TPromotionsListFilter filter);

        Task<TReturnObjects> getPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        Task<TReturnObjects> getPseudonyms(string sessionId, TPseudonymsFilter filter);

        Task<TReturnObjects> getPurchasesList(string sessionId, TPurchaseListFilter filter);

        Task<TReturnObjects> getQuickSeatCategoryBlocks(string sessionId, TGuid categoryId);

        Task<TReturnObjects> getRakeStructure(string sessionId, TGuid rakeId);

        Task<TReturnObjects> getRakeStructureFilteredList(string sessionId, TRakeStructureFilter filter);

        Task<TReturnObjects> getReferredPlayers(string sessionId, TReferredPlayersFilter filter);

        Task<TReturnObjects> getReferringPlayerStatistics(string sessionId, TReferringPlayerStatisticsFilter filter);

        Task<TReturnObjects> getReferringSettings(string sessionId);

        Task<TReturnObjects> getRemoteActivityHistory(string sessionId, TRemoteActivityHistoryFilter filter);

        Task<TReturnObjects> getRemoteActivitySummary(string sessionId, TWalletsRepPeriodFilter filter);

        Task<TReturnObjects> getRemoteGameSessions(string sessionId, TRemoteGameSessionFilter filter);

        Task<TReturnObjects> getRemoteGamesList(string sessionId, TRemoteGamesFilter filter);

        Task<TReturnObjects> getRemoteSystems(string sessionId);

        Task<TReturnObjects> getRequestedReports(string sessionId, TRequestedReportsFilter filter);

        Task<TReturnObjects> getRevenueFromPlayers(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getRevenueFromWMasters(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getRummyHandsHistory(string sessionId, TRummyHandFilter filter);

        Task<TReturnObjects> getRummyHandsHistoryAndWinners(string sessionId, TRummyHandWinnersFilter filter);

        /// <summary>
        /// Rummy hand details take a table TGuid and a hand TGuid. The tournament variant below
        /// takes a tournament TGuid and a long roundNumber instead, so the two are not keyed the
        /// same way.
        /// </summary>
        Task<TReturnObjects> getRummyHandsHistoryDetails(string sessionId, TGuid tableId, TGuid handId);

        Task<TReturnObjects> getRummyPayoutStructureList(string sessionId);

        Task<TReturnObjects> getRummyTableGroupList(string sessionId, TRummyTableGroupFilter filter);

        Task<TReturnObjects> getRummyTableHistory(string sessionId, TRummyTableFilter filter);

        Task<TReturnObjects> getRummyTournyHandHistoryDetails(string sessionId, TGuid tournamentId, long roundNumber);

        /// <summary>
        /// Takes only the session id, so whatever it returns depends entirely on the session passed
        /// in.
        /// </summary>
        Task<TReturnObjects> getSessionData(string sessionId);

        Task<TReturnObjects> getSlotChatMessagesByFilter(string sessionId, TSlotChatMessageFilter filter);

        Task<TReturnObjects> getSlotMachineList(string sessionId, TSlotMachineListFilter filter);

        Task<TReturnObjects> getSlotMachineSettings(string sessionId);

        Task<TReturnObjects> getSlotMachineStatistics(string sessionId, TGuid machineGuid);

        Task<TReturnObjects> getSlotMachineWizardData(string sessionId, TGuid machineGuid);

        Task<TReturnObjects> getSlotTimeoutsSettings(string sessionId, TGuid availabilityType);

        Task<TReturnObjects> getSlotTimeoutsSettingsList(string sessionId);

        Task<TReturnObjects> getSmsProviderForEdit(string sessionId, TGuid guid);

        Task<TReturnObjects> getSmsProviders(string sessionId);

        Task<TReturnObjects> getStoredFileContent(string sessionId, TGuid storedDocumentId);

        Task<TReturnObjects> getSuspicionSettings(string sessionId);

        Task<TReturnObjects> getSuspiciousPlayers(string sessionId, TSuspiciousPlayersFilter filter);

        Task<TReturnObjects> getSuspiciousPokerGameSessions(string sessionId, TSuspiciousPokerGameSessionFilter filter);

        Task<TReturnObjects> getSuspiciousPokerHands(string sessionId, TSuspiciousPokerHandFilter filter);

        Task<TReturnObjects> getTamperToken(string sessionId, TGuid tokenGuid);

        Task<TReturnObjects> getTamperTokensMaintenanceReport(string sessionId, TTamperTokensMaintenanceReportFilter filter);

        Task<TReturnObjects> getTournamentActionsHistory(string sessionId, TTournamentActionsHistoryFilter filter);

        Task<TReturnObjects> getTournamentChatHistory(string sessionId, TGuid tournamentId);

        Task<TReturnObjects> getTournamentHandsHistory(string sessionId, TPokerHandFilter filter);

        Task<TReturnObjects> getTournamentHandsHistoryPage(string sessionId, TPokerHandsPageFilter filter);

        Task<TReturnObjects> getTournamentMoneyAdjustments(string sessionId, TTournamentMoneyAdjustmentFilter filter);

        Task<TReturnObjects> getTournamentOpponentStatistics(string sessionId, TTournamentOpponentStatisticsFilter filter);

        Task<TReturnObjects> getTournamentPlayerHandsHistory(string sessionId, TTournamentPlayerHandFilter filter);

        /// <summary>
        /// Same paging pattern as the opponent hands page: tournament, player, TGuid queryId and
        /// handId place the page, and the long maxCountRecord caps it. Here a single
        /// tournamentPlayerId replaces the gamer array.
        /// </summary>
        Task<TReturnObjects> getTournamentPlayerHandsHistoryPage(string sessionId, TGuid tournamentId, TGuid tournamentPlayerId, TGuid queryId, TGuid handId, long maxCountRecord);

        Task<TReturnObjects> getTournamentPlayers(string sessionId, TTournamentPlayersFilter filter);

        Task<TReturnObjects> getTransactionFees(string sessionId, TTransactionFeesFilter filter);

        Task<TReturnObjects> getTransactionFeesForEdit(string sessionId, TGetTransactionFeesForEditArgs args);

        Task<TReturnObjects> getTransactions(string sessionId, TTransactionFilter filter);

        Task<TReturnObjects> getTransfersForSelectedPlayers(string sessionId, TPlayerToPlayerTransferFilter filter);

        Task<TReturnObjects> getUsedTags(string sessionId);

        Task<TReturnObjects> getUserAccessRules(string sessionId, TGuid[] guids);

        Task<TReturnObjects> getUserById(string sessionId, TUserIds userIds);

        Task<TReturnObjects> getUserByLogin(string sessionId, TGetUserByLoginArgs args);

        Task<TReturnObjects> getUserTransferLimits(string sessionId, TGuid[] list);

        Task<TReturnObjects> getVisitStat(string sessionId, TVisitStatisticsFilter filter);

        Task<TReturnObjects> getWMasterMailSettings(string sessionId, TGuid[] ids);

        Task<TReturnObjects> getWMasterPaymentHistory(string sessionId, TWebmasterPaymentFilter filter);

        Task<TReturnObjects> getWMasterPercent(string sessionId, TWMasterPercentFilter filter);

        Task<TReturnObjects> getWMasterPersonal(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getWMasterStatistics(string sessionId, TWalletFilter filter);

        Task<TReturnObjects> getWMasterSummaryInfo(string sessionId, TIdListFilter ids);

        Task<TReturnObjects> getWMasterSummaryInfoByFilter(string sessionId, TWebmastersFilter filter);

        Task<TReturnObjects> getWaitingRandomBonusOptions(string sessionId, TGuid bonusGuid);

        Task<TReturnObjects> getWalletExchangeSettings(string sessionId);

        Task<TReturnObjects> getWebmasterAnalizer(string sessionId, TWebmasterAnalizerFilter filter);

        Task<TReturnObjects> getWebmasterChargebacks(string sessionId, TRepPeriodFilter filter);

        Task<TReturnObjects> getWebmasterPaymentsByFilter(string sessionId, TWebmasterPaymentFilter filter);

        Task<TReturnObjects> getWebmasterRegistrationSettings(string sessionId);

        Task<TReturnObjects> getWebmastersPromotionsUsages(string sessionId, TPromotionsUsagesFilter filter);

        Task<TReturnObjects> getWindfallActionsHistory(string sessionId, TTournamentActionsHistoryFilter filter);

        Task<TReturnObjects> getWinnersStat(string sessionId, TPlayerStatisticsFilter filter);

        Task<TReturnObjects> getWithdrawals(string sessionId, TWithdrawalFilter filter);

        Task<TReturnObjects> getWmMailingList(string sessionId, TWmMailingListFilter filter);

        Task<TReturnObjects> giveBonus(string sessionId, TGiveBonusArgs args);

        Task<TReturnObjects> giveBonusByPlayerGroup(string sessionId, TGiveBonusByPlayerGroupArgs args);

        /// <summary>
        /// The three importers are matched by validateImportBotsFromCsv,
        /// validateImportOperationsFromCsv and validateImportPlayersFromCsv, which take the same
        /// TCsvImportData. Only the operations import adds comment and sendNotifications, and both
        /// player members carry the network string.
        /// </summary>
        Task<TReturnObjects> importBotsFromCsv(string sessionId, TCsvImportData csvImportData);

        Task<TReturnObjects> importOperationsFromCsv(string sessionId, TCsvImportData csvImportData, string comment, bool sendNotifications);

        Task<TReturnObjects> importPlayersFromCsv(string sessionId, TCsvImportData csvImportData, string network);

        Task<TReturnObjects> importPrepaidCardsFromCsv(string sessionId, TCsvImportData csvImportData);

        Task<TReturnObjects> includeToPlayerGroups(string sessionId, TIncludeToPlayerGroupsArgs args);

        Task<TReturnObjects> issueNewBanInTournament(string sessionId, TIssueNewBanInTournamentArgs args);

        Task<TReturnObjects> issueNewBanOnTable(string sessionId, TIssueNewBanOnTableArgs args);

        Task<TReturnObjects> joinPlayerToClan(string sessionId, TJoinPlayerToClanArgs args);

        Task<TReturnObjects> listAgentPermissionsGroup(string sessionId);

        Task<TReturnObjects> listAgentPermissionsGroupsNames(string sessionId, TPermissionsGroupFilter filter);

        Task<TReturnObjects> listClanGameTemplates(string sessionId);

        Task<TReturnObjects> listCompPointsEarnSettings(string sessionId);

        Task<TReturnObjects> listCompPointsExchangeRates(string sessionId);

        Task<TReturnObjects> listCompPointsLevels(string sessionId);

        Task<TReturnObjects> listDataImportBatches(string sessionId, TRepPeriodFilter filter);

        Task<TReturnObjects> listGameBankAdjustments(string sessionId, TGamePotAdjustmentFilter filter);

        Task<TReturnObjects> listGameParametersPresets(string sessionId, string gameName);

        Task<TReturnObjects> listJackpotAdjustments(string sessionId, TGamePotAdjustmentFilter filter);

        Task<TReturnObjects> listMedals(string sessionId, TMedalsListFilter filter);

        Task<TReturnObjects> listPaymentMeansForAgentDeposit(string sessionId, TGuid agentGuid, TGuid paymentMeansTypeGuid);

        Task<TReturnObjects> listPaymentMeansForPlayerDeposit(string sessionId, TGuid playerGuid, TGuid paymentMeansTypeGuid);

        Task<TReturnObjects> listPaymentMeansPropertiesDescriptions(string sessionId, TGuid paymentMeansTypeGuid);

        Task<TReturnObjects> listPlayLimits(string sessionId);

        Task<TReturnObjects> listPlayerAwards(string sessionId, TPlayerAwardListFilter filter);

        Task<TReturnObjects> listPlayerFailedLoginRegistrationSettings(string sessionId);

        Task<TReturnObjects> listPlayerGroups(string sessionId);

        Task<TReturnObjects> listPlayerRegistrationSettings(string sessionId);

        Task<TReturnObjects> listPlayerStatistics(string sessionId, TPlayerStatisticsSettingsFilter filter);

        Task<TReturnObjects> listPokerTournamentSeries(string sessionId, TPokerTournamentSeriesFilter tournFilter);

        Task<TReturnObjects> listQuickSeatBlocks(string sessionId);

        Task<TReturnObjects> listStoredFile(string sessionId, TGuid[] playerIds);

        Task<TReturnObjects> listTournamentTickets(string sessionId, TTournamentTicketFilter filter);

        Task<TReturnObjects> listUserAccessRules(string sessionId, TUserAccessRuleFilter filter);

        Task<TReturnObjects> lockPlayers(string sessionId, TLockPlayersArgs args);

        Task<TReturnObjects> lockPlayersInSuspiciousList(string sessionId, TLockPlayersArgs args);

        Task<TReturnObjects> lockWMaster(string sessionId, bool @lock, TGuid[] ids);

        Task<TReturnObjects> makeAgentDeposit(string sessionId, TMakeAgentDepositArgs args);

        Task<TReturnObjects> makeAgentWalletPreferred(string sessionId, TGuid agentGuid, TGuid walletTypeGuid);

        Task<TReturnObjects> makeClanBalanceAdjustment(string sessionId, TMakeClanBalanceAdjustmentArgs args);

        Task<TReturnObjects> makeClanTransfer(string sessionId, TMakeClanTransferArgs args);

        Task<TReturnObjects> makeDefaultAgentPermissionsGroup(string sessionId, TGuid groupId);

        Task<TReturnObjects> makePaymentForAgents(string sessionId, TAgentPaymentRequest request);

        Task<TReturnObjects> makePlayerWalletPreferred(string sessionId, TGuid playerGuid, TGuid walletTypeGuid);

        Task<TReturnObjects> markPaymentMeansAsActive(string sessionId, TGuid paymentMeansGuid);

        Task<TReturnObjects> markPaymentMeansAsDeleted(string sessionId, TGuid paymentMeansGuid);

        Task<TReturnObjects> markPlayersPhonesAsVerified(string sessionId, TGuid[] ids);

        Task<TReturnObjects> markTournamentSettingsDeleted(string sessionId, TGuid[] guids);

        Task<TReturnObjects> mergeAvatarsPack(string sessionId, TGuid[] guids);

        /// <summary>
        /// Only the pause members take a reason string; the continue members do not.
        /// pauseAllTournaments takes the reason alone, while pauseTournament takes a TGuid array
        /// before it.
        /// </summary>
        Task<TReturnObjects> pauseAllTournaments(string sessionId, string reason);

        Task<TReturnObjects> pauseTournament(string sessionId, TGuid[] tournamentGuids, string reason);

        Task<TReturnObjects> payoutContest(string sessionId, TPayoutContestArgs args);

        Task<TReturnObjects> publishAvatarsPacks(string sessionId, TPublishAvatarsPacksArgs args);

        Task<TReturnObjects> publishNews(string sessionId, TPublishNewsArgs args);

        /// <summary>
        /// The only argument besides the session is a TSessionStoredFileData object.
        /// clearFileStorage, with no argument at all, has the same session-scoped signature.
        /// </summary>
        Task<TReturnObjects> putInSessionFileStorage(string sessionId, TSessionStoredFileData data);

        Task<TReturnObjects> redistributeCashDropMoments(string sessionId, TGuid contestGuid, bool includeMissed);

        /// <summary>
        /// The four referral members share the shape referrer TGuid, campaign TGuid, then referred
        /// TGuid. Positional calls must keep campaign in the middle.
        /// </summary>
        Task<TReturnObjects> referAgentByAgent(string sessionId, TGuid agentGuid, TGuid campaignGuid, TGuid subAgentGuid);

        Task<TReturnObjects> referPlayerByAgent(string sessionId, TGuid agentGuid, TGuid campaignGuid, TGuid playerGuid);

        Task<TReturnObjects> referPlayerByWebmaster(string sessionId, TGuid webmasterGuid, TGuid campaignGuid, TGuid playerGuid);

        Task<TReturnObjects> referWebmasterByWebmaster(string sessionId, TGuid webmasterGuid, TGuid campaignGuid, TGuid subWebmasterGuid);

        Task<TReturnObjects> registerTournamentPlayer(string sessionId, TRegisterTournamentPlayerArgs args);

        Task<TReturnObjects> removePlayerAward(string sessionId, TGuid[] awardsId);

        Task<TReturnObjects> renewTamperToken(string sessionId, TGuid tokenGuid, string comment);

        /// <summary>
        /// reservSlotMachine and setSlotMachineEnabled both take TReservSlotMachineArgs.
        /// reserveAllMachines instead takes only a signed int hours value, which admits zero or
        /// negative numbers.
        /// </summary>
        Task<TReturnObjects> reservSlotMachine(string sessionId, TReservSlotMachineArgs args);

        Task<TReturnObjects> reserveAllMachines(string sessionId, int reservHours);

        /// <summary>
        /// The password resets all take the new password as a plain string. The admin variant alone
        /// has no sendMail flag, while the agent, player and webmaster variants end with one.
        /// </summary>
        Task<TReturnObjects> resetAdminPassword(string sessionId, TGuid adminGuid, string password);

        Task<TReturnObjects> resetAgentPassword(string sessionId, TGuid agentGuid, string password, bool sendMail);

        Task<TReturnObjects> resetGameMachines(string sessionId, string gameName, bool resetOnlyUsingGameParameters);

        Task<TReturnObjects> resetPlayerDisconnectionProtectionSetting(string sessionId, TGuid[] settingGuids);

        Task<TReturnObjects> resetPlayerPassword(string sessionId, TGuid playerGuid, string password, bool sendMail);

        /// <summary>
        /// resetPlayerWallets takes a TGuid array of players, one wallet type TGuid, a TMoney
        /// target amount and a comment. Every listed player is therefore aimed at the same amount
        /// in a single call.
        /// </summary>
        Task<TReturnObjects> resetPlayerWallets(string sessionId, TGuid[] idList, TGuid walletTypeGuid, TMoney amountTo, string comment);

        Task<TReturnObjects> resetRoomMachines(string sessionId, TGuid roomGuid);

        Task<TReturnObjects> resetSlotMachine(string sessionId, TGuid slotMachineGuid);

        Task<TReturnObjects> resetUsersTransactionFees(string sessionId, TResetUserTransactionFeesArgs args);

        /// <summary>
        /// This reset takes an array of webmaster ids, an email template TGuid, an autoWithdraw
        /// flag and a comment. setWebmasterPaymentReversal below also pairs a template TGuid with a
        /// comment.
        /// </summary>
        Task<TReturnObjects> resetWMaster(string sessionId, TGuid[] webmasterIds, TGuid emailTemplate, bool autoWithdraw, string comment);

        Task<TReturnObjects> resetWebmasterPassword(string sessionId, TGuid webmasterGuid, string password, bool sendMail);

        Task<TReturnObjects> restartTransaction(string sessionId, TGuid transactionId);

        Task<TReturnObjects> restrictPlayers(string sessionId, TRestrictPlayersArgs args);

        Task<TReturnObjects> restrictPlayersInSuspiciousList(string sessionId, TRestrictPlayersArgs args);

        Task<TReturnObjects> rollbackTransactions(string sessionId, TGuid[] transactionIdList);

        Task<TReturnObjects> searchClanMembers(string sessionId, TSearchClanMembersArgs args);

        /// <summary>
        /// The hand searches take a long handNumber. The player and tournament variants add a
        /// scoping TGuid before the number, while this one has no scope at all.
        /// </summary>
        Task<TReturnObjects> searchHandsByNumber(string sessionId, long handNumber);

        Task<TReturnObjects> searchPlayerHandsByNumber(string sessionId, TGuid playerGuid, long handNumber);

        Task<TReturnObjects> searchTournamentHandsByNumber(string sessionId, TGuid tournamentGuid, long handNumber);

        Task<TReturnObjects> sendBonusListMail(string sessionId, TBonusListFilter filter, TBonusListParameters parameters);

        Task<TReturnObjects> sendMail(string sessionId, TMailingListFilter filter);

        Task<TReturnObjects> sendMailByPlayerGroup(string sessionId, TSendMailByPlayerGroupArgs args);

        Task<TReturnObjects> sendMessageToChatOfTable(string sessionId, TSendMessageToChatOfTableArgs args);

        Task<TReturnObjects> sendMessageToChatOfTournament(string sessionId, TSendMessageToChatOfTournamentArgs args);

        Task<TReturnObjects> sendWmMail(string sessionId, TWmMailingListFilter filter);

        Task<TReturnObjects> setAdmin(string sessionId, TAdminForEdit adminAndRoles);

        Task<TReturnObjects> setAdminAccessRole(string sessionId, TAdminAccessRoleConfig roleConfig);

        Task<TReturnObjects> setAdminStatus(string sessionId, TGuid[] adminIds, TGuid statusId, string comment);

        Task<TReturnObjects> setAdvertisements(string sessionId, TSetAdvertisementArgs args);

        Task<TReturnObjects> setAgentBalanceAdjustment(string sessionId, TSetAgentBalanceAdjustmentArgs args);

        Task<TReturnObjects> setAgentCashoutRequestReversal(string sessionId, TAgentCashoutRequest request);

        Task<TReturnObjects> setAgentCompulsoryCashout(string sessionId, TSetAgentCompulsoryCashoutArgs args);

        Task<TReturnObjects> setAgentPersonal(string sessionId, TAgentPersonal agentPersonal);

        Task<TReturnObjects> setAgentRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        Task<TReturnObjects> setAgentRevenueAdjustment(string sessionId, TGuid agentId, TMoney adjustment, string comment);

        /// <summary>
        /// modifySubAgentsPercents and agentIdList come after the settings object. One settings
        /// value can therefore be applied to several agents, and optionally to their sub-agent
        /// percentages, in one call.
        /// </summary>
        Task<TReturnObjects> setAgentRevenueSettings(string sessionId, TAgentRevenueSettings agentRevenueSettings, bool modifySubAgentsPercents, TGuid[] agentIdList);

        Task<TReturnObjects> setAgentStatus(string sessionId, TGuid[] agentGuids, TGuid statusGuid);

        Task<TReturnObjects> setAgentWalletVisibility(string sessionId, TGuid agentGuid, TGuid walletTypeGuid, bool visible);

        Task<TReturnObjects> setBlackListRecord(string sessionId, TBlackListRecord record);

        Task<TReturnObjects> setBonusRewardSettings(string sessionId, TSetBonusRewardSettings settings);

        Task<TReturnObjects> setBotSettingsStatus(string sessionId, TGuid personId, bool enable);

        Task<TReturnObjects> setBotStrategy(string sessionId, TBotStrategySummaryInfo info);

        Task<TReturnObjects> setBotStrategyBalanceAdjustment(string sessionId, TSetBotStrategyBalanceAdjustmentArgs args);

        Task<TReturnObjects> setBotStrategyStatus(string sessionId, TGuid strategyId, bool enable);

        Task<TReturnObjects> setCampaign(string sessionId, TCampaign campaign);

        Task<TReturnObjects> setCashoutRequestApproveForAgent(string sessionId, TSetCashoutRequestApproveForAgentArgs args);

        Task<TReturnObjects> setCashoutRequestApproveForPlayer(string sessionId, TSetCashoutRequestApproveForPlayerArgs args);

        Task<TReturnObjects> setCashoutRequestReversal(string sessionId, TPlayerCashoutRequest request);

        Task<TReturnObjects> setChatChannels(string sessionId, TChatChannel[] chatChannels);

        Task<TReturnObjects> setChecksListProcessingStatus(string sessionId, TGuid[] ids, TGuid status);

        Task<TReturnObjects> setClan(string sessionId, TClan clan);

        Task<TReturnObjects> setClanGameTemplate(string sessionId, TClanGameTemplate template);

        Task<TReturnObjects> setCompPointsAdjustment(string sessionId, TSetCompPointsAdjustmentArgs args);

        Task<TReturnObjects> setCompPointsEarnSettings(string sessionId, TCompPointsEarnSettings settings);

        Task<TReturnObjects> setCompPointsExchangeRateSettings(string sessionId, TCompPointsExchangeRateSettings[] ratesSettings);

        Task<TReturnObjects> setCompPointsSettings(string sessionId, TCompPointsSettings settings);

        Task<TReturnObjects> setContestParticipantPoints(string sessionId, TSetContestParticipantPointsArgs args);

        Task<TReturnObjects> setContestPayoutTemplate(string sessionId, TContestPaytableTemplate template);

        Task<TReturnObjects> setContestSettings(string sessionId, TContestSettingsWizard wizard);

        Task<TReturnObjects> setContestVisibility(string sessionId, TSetContestVisibilityArgs args);

        Task<TReturnObjects> setCurrencyExchangeRates(string sessionId, TCurrencyExchangeRateSettings exchangeRate);

        Task<TReturnObjects> setCustomAvatarStatus(string sessionId, TGuid statusGuid, TGuid[] idList);

        /// <summary>
        /// declined is a single flag applied to every id in playerIds, so a batch cannot mix
        /// declining and allowing.
        /// </summary>
        Task<TReturnObjects> setDeclineDeposits(string sessionId, bool declined, TGuid[] playerIds);

        Task<TReturnObjects> setDepositBonusSettings(string sessionId, TSetDepositBonusSettingsArgs args);

        /// <summary>
        /// applyToAll comes alongside the explicit TDepositLimits array. updateCommonTransferLimits
        /// uses the same pattern with a TTransferLimits array.
        /// </summary>
        Task<TReturnObjects> setDepositLimits(string sessionId, TDepositLimits[] depositLimits, bool applyToAll);

        Task<TReturnObjects> setEnabledMailTemplates(string sessionId, TSetEnabledEmailTemplatesArgs args);

        Task<TReturnObjects> setFraudPaymentForPlayer(string sessionId, TGuid depositGuid, bool sendToPlayer);

        Task<TReturnObjects> setFreeGameSettings(string sessionId, TFreeGameSettings settings);

        Task<TReturnObjects> setGameClientsAppearanceSettings(string sessionId, TSetGameClientAppearanceSetttingsArgs args);

        Task<TReturnObjects> setGameParametersFromWizard(string sessionId, TGameParametersWizard wizard);

        Task<TReturnObjects> setGameRoomEnabled(string sessionId, TGuid[] roomGuids, bool enabled);

        Task<TReturnObjects> setGameRoomFromWizard(string sessionId, TGameRoomWizard wizard);

        Task<TReturnObjects> setGeneralClansSettings(string sessionId, TGeneralClansSettings settings);

        Task<TReturnObjects> setGeoIpProvider(string sessionId, TGeoIpProvider provider);

        Task<TReturnObjects> setGoldJackpotAdjustment(string sessionId, TSetGoldJackpotAdjustmentArgs args);

        Task<TReturnObjects> setJackpot(string sessionId, TSetJackpotArgs args);

        Task<TReturnObjects> setJackpotStatus(string sessionId, TGuid jackpotId, bool enabled);

        /// <summary>
        /// The media write takes four identifiers and an int checksum. The checksum is a signed
        /// int, and nothing in the type fixes the algorithm that produced it.
        /// </summary>
        Task<TReturnObjects> setJokerslotMediaFileData(string sessionId, TGuid subgameGuid, TGuid fileGuid, TGuid sessionStorageFileId, int checksum);

        Task<TReturnObjects> setJokerslotSubgame(string sessionId, TJokerslotSubgameConfig subgame);

        Task<TReturnObjects> setJokerslotSubgameActive(string sessionId, TGuid subgameGuid, bool active);

        /// <summary>
        /// The link-status setters each take recordId, the two party TGuids and a bool. The flag is
        /// named statusActive in three of them but active in setLinkStatusBetweenWm, which matters
        /// for named arguments.
        /// </summary>
        Task<TReturnObjects> setLinkStatusBetweenAgentAndAgent(string sessionId, TGuid recordId, TGuid agentId, TGuid refAgentId, bool statusActive);

        Task<TReturnObjects> setLinkStatusBetweenAgentAndPlayer(string sessionId, TGuid recordId, TGuid agentId, TGuid refPlayerId, bool statusActive);

        Task<TReturnObjects> setLinkStatusBetweenWm(string sessionId, TGuid recordId, TGuid webmasterId, TGuid refWebmasterId, bool active);

        Task<TReturnObjects> setLinkStatusBetweenWmAndPlayer(string sessionId, TGuid recordId, TGuid webmasterId, TGuid refPlayerId, bool statusActive);

        Task<TReturnObjects> setLotteryInfoForDrawing(string sessionId, TSetLotteryInfoForDrawingArgs args);

        Task<TReturnObjects> setMailTemplate(string sessionId, TEmailTemplate template);

        Task<TReturnObjects> setMailTemplateFaces(string sessionId, TSetMailTemplateFacesArgs args);

        Task<TReturnObjects> setMedalStatus(string sessionId, TGuid[] medalsId, bool active);

        Task<TReturnObjects> setNews(string sessionId, TNews newNews);

        Task<TReturnObjects> setPaymentSystemSettings(string sessionId, TPaymentSystemSettings settings);

        Task<TReturnObjects> setPlayLimits(string sessionId, TSetPlayLimitsArgs args);

        Task<TReturnObjects> setPlayerAlias(string sessionId, string @alias, TGuid[] ids);

        Task<TReturnObjects> setPlayerBonusAdjustment(string sessionId, TSetPlayerBonusAdjustmentArgs args);

        Task<TReturnObjects> setPlayerCashAdjustment(string sessionId, TSetPlayerCashAdjustmentArgs args);

        Task<TReturnObjects> setPlayerChatAllowed(string sessionId, bool chatAllowed, TGuid[] ids);

        Task<TReturnObjects> setPlayerComment(string sessionId, TSetPlayerCommentArgs args);

        Task<TReturnObjects> setPlayerCompulsoryCashout(string sessionId, TSetPlayerCompulsoryCashoutArgs args);

        Task<TReturnObjects> setPlayerDeposit(string sessionId, TSetPlayerDepositArgs args);

        Task<TReturnObjects> setPlayerDepositLimits(string sessionId, TGuid playerGuid, TSetPlayerDepositLimitsArgs args);

        Task<TReturnObjects> setPlayerDisconnectionProtectionSetup(string sessionId, TPlayerDisconnectionProtectionSetup setup);

        Task<TReturnObjects> setPlayerFailedLoginRegistrationSettings(string sessionId, TFailedLoginSettings args);

        Task<TReturnObjects> setPlayerGroups(string sessionId, TSetPlayerGroupsArgs args);

        Task<TReturnObjects> setPlayerInactivitySettings(string sessionId, TPlayersInactivitySettings playersInactivitySettings);

        Task<TReturnObjects> setPlayerNotification(string sessionId, TPlayerNotification playerNotification);

        Task<TReturnObjects> setPlayerPermissions(string sessionId, TSetPlayerPermissionsArgs args);

        Task<TReturnObjects> setPlayerRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        Task<TReturnObjects> setPlayerStatisticsStatus(string sessionId, TGuid[] settingIds, TGuid status);

        Task<TReturnObjects> setPlayerTrusted(string sessionId, bool trusted, TGuid[] ids);

        Task<TReturnObjects> setPlayerWalletVisibility(string sessionId, TGuid playerGuid, TGuid walletTypeGuid, bool visible);

        Task<TReturnObjects> setPlayersEmailSettings(string sessionId, TSetPlayersEmailSettingsArgs args);

        Task<TReturnObjects> setPlayersPersonal(string sessionId, TPlayerPersonal player);

        Task<TReturnObjects> setPlayersReferringSettings(string sessionId, TPlayerReferringSettings settings);

        Task<TReturnObjects> setPokerTableGroupSettings(string sessionId, TPokerTableGroup group);

        Task<TReturnObjects> setPokerTableGroupStatus(string sessionId, TSetPokerTableGroupStatusArgs args);

        Task<TReturnObjects> setPokerTimeoutsSettings(string sessionId, TPokerTimeoutsSettings settings);

        Task<TReturnObjects> setPokerTournamentSeries(string sessionId, TPokerTournamentSeries series, bool enableNow);

        /// <summary>
        /// The settings parameter is typed TAbstractTournamentSettings, so any derived settings
        /// type is accepted. setPokerWindfallSettings, by contrast, takes the concrete
        /// TPokerWindfallSettings.
        /// </summary>
        Task<TReturnObjects> setPokerTournamentSettings(string sessionId, TAbstractTournamentSettings tournamentSettings);

        Task<TReturnObjects> setPokerWindfallSettings(string sessionId, TPokerWindfallSettings tournamentSettings);

        Task<TReturnObjects> setPredefinedAvatarsSettings(string sessionId, TSetPredefinedAvatarsSettingsArgs args);

        Task<TReturnObjects> setProduct(string sessionId, TProduct product);

        Task<TReturnObjects> setPromotion(string sessionId, TPromotion promotion);

        Task<TReturnObjects> setPromotionSchedule(string sessionId, TGuid promotionGuid, TPromotionSchedule schedule);

        Task<TReturnObjects> setPromotionalCode(string sessionId, TPromoCode promoCode);

        Task<TReturnObjects> setPromotionalCodeActivity(string sessionId, TGuid[] promoCodes, bool activate);

        Task<TReturnObjects> setPseudonym(string sessionId, TPseudonym pseudonym);

        Task<TReturnObjects> setPseudonymsConfig(string sessionId, TPseudonymsConfig config);

        Task<TReturnObjects> setQuickSeatBlockStatus(string sessionId, TGuid[] blockIds, TGuid status);

        Task<TReturnObjects> setQuickSeatCategoryBlocks(string sessionId, TQuickSeatCategory category);

        /// <summary>
        /// deletePersonalSettingsForAllUsers is a separate flag next to the referring settings
        /// object. Passing true widens the effect beyond the settings object itself.
        /// </summary>
        Task<TReturnObjects> setReferringSettings(string sessionId, TPlayerReferringSettings refSettings, bool deletePersonalSettingsForAllUsers);

        Task<TReturnObjects> setRemoteActivity(string sessionId, TRemoteActivityHistory activity);

        Task<TReturnObjects> setRemoteGameEnabled(string sessionId, TRemoteGamesListItem item, bool enabled);

        Task<TReturnObjects> setRemoteSystem(string sessionId, TRemoteSystem remoteSystem);

        Task<TReturnObjects> setRummyTableGroup(string sessionId, TRummyTableGroup group);

        /// <summary>
        /// setRummyTableGroupStatus takes a whole TRummyTableGroup, the same type as
        /// setRummyTableGroup. The poker equivalent, setPokerTableGroupStatus, uses a dedicated
        /// args type instead.
        /// </summary>
        Task<TReturnObjects> setRummyTableGroupStatus(string sessionId, TRummyTableGroup group);

        Task<TReturnObjects> setSlotMachine(string sessionId, TSlotMachine machine);

        Task<TReturnObjects> setSlotMachineEnabled(string sessionId, TGuid slotMachineGuid, bool enabled, TReservSlotMachineArgs args);

        Task<TReturnObjects> setSlotMachineFromWizard(string sessionId, TSlotMachineWizard wizard);

        Task<TReturnObjects> setSlotMachineSettings(string sessionId, TSlotMachineSettings settings);

        Task<TReturnObjects> setSlotMachineTestMode(string sessionId, TGuid slotMachineGuid, bool testMode);

        Task<TReturnObjects> setSlotTimeoutsSettings(string sessionId, TSlotPoolTimeoutsSettings settings);

        Task<TReturnObjects> setStandardAvatarsPack(string sessionId, TAvatarsPack pack);

        Task<TReturnObjects> setSuspicionSettings(string sessionId, TSuspicionSettings args);

        Task<TReturnObjects> setSystemAvatarsPack(string sessionId, TAvatarsPack pack);

        Task<TReturnObjects> setTamperTokenComment(string sessionId, TGuid tokenGuid, string comment);

        Task<TReturnObjects> setTokensAdjustment(string sessionId, TSetTokensAdjustmentArgs args);

        Task<TReturnObjects> setTournamentPassword(string sessionId, TSetTournamentPasswordArgs args);

        Task<TReturnObjects> setTournamentSchedule(string sessionId, TSetTournamentScheduleArgs args);

        /// <summary>
        /// expirationDate is a nullable System.DateTime, so null is a valid value the signature
        /// permits. It is the only nullable value-type parameter in the interface.
        /// </summary>
        Task<TReturnObjects> setTournamentTicketsExpirationDate(string sessionId, TGuid[] ticketGuids, System.DateTime? expirationDate);

        /// <summary>
        /// The starting stack is a TDecimal, not a TMoney, and one value is applied to every ticket
        /// TGuid in the array.
        /// </summary>
        Task<TReturnObjects> setTournamentTicketsStartingStack(string sessionId, TGuid[] ticketGuids, TDecimal stack);

        Task<TReturnObjects> setTournamentVisibility(string sessionId, TGuid tournamentGuid, bool visible);

        Task<TReturnObjects> setTransactionFees(string sessionId, TSetTransactionFeesArgs args);

        Task<TReturnObjects> setUserAccessRule(string sessionId, TUserAccessRule rule);

        Task<TReturnObjects> setUserAccessRuleActive(string sessionId, TGuid ruleGuid, bool active);

        Task<TReturnObjects> setUserTransferLimits(string sessionId, TGuid userGuid, TTransferLimits[] newLimits);

        Task<TReturnObjects> setUserTransferLimitsToDefault(string sessionId, TGuid userGuid);

        Task<TReturnObjects> setWMasterAlias(string sessionId, TGuid[] ids, string newAlias);

        /// <summary>
        /// masMail and sysMail come before the ids, and both flags apply to every webmaster listed.
        /// getWMasterMailSettings reads the same settings back for a TGuid array.
        /// </summary>
        Task<TReturnObjects> setWMasterMailSettings(string sessionId, bool masMail, bool sysMail, TGuid[] ids);

        Task<TReturnObjects> setWMasterPercent(string sessionId, TSetWMasterPercentArgs args);

        /// <summary>
        /// The parameter is spelled wemasterGuids; named-argument calls must use that exact
        /// spelling.
        /// </summary>
        Task<TReturnObjects> setWMasterStatus(string sessionId, TGuid[] wemasterGuids, TGuid statusGuid);

        Task<TReturnObjects> setWalletExchangeSettings(string sessionId, TWalletSettings settings);

        Task<TReturnObjects> setWebmasterAdjustment(string sessionId, TGuid webmasterId, TMoney adjustment, string comment);

        Task<TReturnObjects> setWebmasterPaymentApprove(string sessionId, TSetWebmasterPaymentApproveArgs args);

        Task<TReturnObjects> setWebmasterPaymentReversal(string sessionId, TWebmasterPayment payment, TGuid emailTemplate, string comment);

        Task<TReturnObjects> setWebmasterRegistrationSettings(string sessionId, TRegistrationSettings registrationSettings);

        Task<TReturnObjects> unbanPlayerInTournament(string sessionId, TUnbanPlayerInTournamentArgs args);

        Task<TReturnObjects> unbanPlayerOnTable(string sessionId, TUnbanPlayerOnTableArgs args);

        Task<TReturnObjects> unlockPlayers(string sessionId, TUnlockPlayersArgs args);

        Task<TReturnObjects> unlockPlayersInSuspiciousList(string sessionId, TUnlockPlayersArgs args);

        Task<TReturnObjects> unregisterTournamentPlayersFromHistory(string sessionId, TGuid[] tournamentPlayerIds);

        Task<TReturnObjects> unregisterTournamentPlayersFromList(string sessionId, TGuid[] tournamentPlayerIds);

        /// <summary>
        /// option is a signed int and is not tied by type to the options that
        /// getWaitingRandomBonusOptions returns for the same bonus TGuid. Any range check happens
        /// in the implementation.
        /// </summary>
        Task<TReturnObjects> unsealWaitingRandomBonus(string sessionId, TGuid bonusGuid, int option);

        Task<TReturnObjects> updateAgentPermissionsGroup(string sessionId, TPermissionsGroup group);

        Task<TReturnObjects> updateBlindStructure(string sessionId, TBlindStructure blindStructure);

        Task<TReturnObjects> updateChinesePokerPointsStructure(string sessionId, TChinesePokerPointsStructure blindStructure);

        Task<TReturnObjects> updateCommonTransferLimits(string sessionId, TTransferLimits[] newLimits, bool applyToAll);

        /// <summary>
        /// Takes a TCompPointsLevel array and nothing else. The name says it also recalculates
        /// players; listCompPointsLevels reads the levels back with only the session id.
        /// </summary>
        Task<TReturnObjects> updateCompPointsLevelsAndRecalculatePlayers(string sessionId, TCompPointsLevel[] levels);

        /// <summary>
        /// Restrictions for one player TGuid are sent as a TGameRestrictionChange array.
        /// getGameRestrictions reads restrictions for an array of players.
        /// </summary>
        Task<TReturnObjects> updateGameRestrictions(string sessionId, TGuid player, TGameRestrictionChange[] restrictions);

        Task<TReturnObjects> updateGeoIpProviderDatabase(string sessionId, TGuid providerGuid);

        Task<TReturnObjects> updateIovationSettings(string sessionId, TIovationSettings settings);

        Task<TReturnObjects> updateLotteryPrizePayment(string sessionId, TUpdateLotteryPrizePaymentArgs args);

        Task<TReturnObjects> updateMedal(string sessionId, TMedal medal);

        Task<TReturnObjects> updatePaymentMeans(string sessionId, TGuid paymentMeansGuid, TPaymentMeansProperty[] properties);

        Task<TReturnObjects> updatePokerPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        /// <summary>
        /// Tags travel as a TStrings object keyed by the settings TGuid. updateTableGroupTags uses
        /// the same pair for table groups, and getUsedTags lists tags with only the session id.
        /// </summary>
        Task<TReturnObjects> updatePokerTournamentSettingsTags(string sessionId, TGuid tournamentSettingsGuid, TStrings tags);

        Task<TReturnObjects> updateProductStatus(string sessionId, TUpdateProductStatusArgs args);

        Task<TReturnObjects> updateRakeStructure(string sessionId, TRakeStructure blindStructure);

        Task<TReturnObjects> updateRummyPayoutsStructure(string sessionId, TPayoutStructure payoutStructure);

        Task<TReturnObjects> updateSmsProvider(string sessionId, TSmsProvider provider);

        Task<TReturnObjects> updateTableGroupTags(string sessionId, TGuid tableGroupGuid, TStrings tags);

        Task<TReturnObjects> updateWMaster(string sessionId, TWebmasterPersonal webmaster);

        Task<TReturnObjects> uploadFilter(string sessionId, TUploadFilterArgs args);

        Task<TReturnObjects> validateImportBotsFromCsv(string sessionId, TCsvImportData csvImportData);

        Task<TReturnObjects> validateImportOperationsFromCsv(string sessionId, TCsvImportData csvImportData);

        Task<TReturnObjects> validateImportPlayersFromCsv(string sessionId, TCsvImportData csvImportData, string network);

        Task<TReturnObjects> validateMailTemplateTexts(string sessionId, TEmailTemplate template);

        Task<TReturnObjects> validatePromoCodeForGiveBonusAndReturnBonuses(string sessionId, bool massMode, string promoCode);

        /// <summary>
        /// Pocket cards arrive as two strings with suited and paired flags, scoped by game type and
        /// combination TGuids. Nothing in the types ties the flags to the card strings, so
        /// inconsistent combinations can be passed.
        /// </summary>
        Task<TReturnObjects> validateSclPocketCards(string sessionId, TGuid gameType, TGuid combination, string card1, string card2, bool suited, bool paired);

        Task<TReturnObjects> viewAllPromoCodeAliases(string sessionId, TGuid promoCodeGuid);

        Task<TReturnObjects> viewPaymentMeans(string sessionId, TGuid paymentMeansGuid);

        /// <summary>
        /// The three payment-means views differ in key. viewPaymentMeans takes a payment-means
        /// TGuid, this member takes an args object, and viewPaymentMeansSavedInCashoutRequest takes
        /// a cashout request TGuid.
        /// </summary>
        Task<TReturnObjects> viewPaymentMeansForCashoutRequest(string sessionId, TViewPaymentMeansForCashoutRequestArgs args);

        Task<TReturnObjects> viewPaymentMeansSavedInCashoutRequest(string sessionId, TGuid cashoutRequestGuid);
    }
}
