/*
 * Declares data-only transport classes for the service manager. They include filter objects that
 * carry search criteria, settings objects for games, jackpots and client appearance, and cells and
 * records that carry report and hand-history content. No class here has methods or constructors:
 * each is a set of public fields that the code building or reading the object fills in, so the
 * types themselves enforce no ranges, pairings or consistency between fields. Small hierarchies
 * link them: most filters derive from TBaseFilter directly or through the wallet and report-period
 * filters, cells from TCell, jackpot settings from TAbstractJackpotSettings, game math from
 * TAbstractGameMath, and table settings from TAdditionalGameTableSettings. Unassigned reference
 * fields and arrays stay null, while bool, int, long and double fields fall back to false or zero.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Adds a nullable clan id, a clan name mask and four single TGuid fields to the TPlayersFilter
	/// criteria; each *FilterGuid field holds one GUID, not a list.
	/// </summary>
	public class TPlayersListFilter : TPlayersFilter
	{
		/// <summary>
		/// Nullable, so leaving the clan id unset is distinct from a clan id of 0; a plain int
		/// would always hold some value.
		/// </summary>
		public System.Nullable<int> clanId;
		public string clanNameMask;
		public TGuid emailFilterGuid;
		public TGuid nicknameFilterGuid;
		public TGuid playerLoginFilterGuid;
		public TGuid shortIdFilterGuid;
	}
	
	/// <summary>
	/// Mixes free-text criteria (names, masks, ipAddress) with separate game-name arrays for the
	/// casino, Chinese poker, poker and rummy families and GUID lists for devices, operating
	/// systems, remote games and session types.
	/// </summary>
	public class TPlayersOnlineFilter : TBaseFilter
	{
		/// <summary>
		/// An array left unassigned is null, which differs from an empty array; the type does not
		/// say which of the two a reader treats as matching everything.
		/// </summary>
		public string[] casinoGameNames;
		public string[] chinesePokerGameNames;
		public string firstName;
		public string fullNameMask;
		public string gameNameMask;
		public string ipAddress;
		public string lastName;
		public TGuid[] loginDeviceIds;
		public string[] networkNames;
		public TGuid[] operatingSystems;
		public TPlayerEmail playerEmail;
		public TPlayerGroups playerGroups;
		public TPlayerLogin playerLogin;
		public TPlayerNickName playerNickName;
		public TPlayerShortId playerShortId;
		public string[] pokerGameNames;
		public TGuid[] remoteGames;
		public string[] rummyGameNames;
		public TGuid[] sessionClientTypes;
		public TGuid[] sessionTypes;
	}
	
	/// <summary>
	/// pokerGameType is a bare int, so the type accepts any int; its meaning is fixed by whoever
	/// interprets it.
	/// </summary>
	public class TPokerGame : TAbstractClubGame
	{
		public bool boost;
		public int pokerGameType;
	}
	
	public class TPokerGameSessionsFilter : TBaseFilter
	{
		public TAttributeState[] attributes;
		public TGuid[] clients;
		public string[] faces;
		public TDateRange finishDate;
		/// <summary>
		/// Nullable&lt;bool&gt; has three states, so leaving finished unset is not the same as
		/// setting it to false.
		/// </summary>
		public System.Nullable<bool> finished;
		public TFraudFilter fraudFilter;
		public string[] gameNames;
		public TGuid[] gameSessionIds;
		public TGuid[] gameTableSettingsIds;
		/// <summary>
		/// hand and match are separate nullable longs, so either number, both or neither can be
		/// supplied.
		/// </summary>
		public System.Nullable<long> hand;
		public TDecimalRange highStake;
		public string ipAddress;
		public string jackpotName;
		/// <summary>
		/// The player criteria use THistoryGamerLogin and THistoryGamerNickname, while the opponent
		/// criteria below are declared with TGamerLogin and TGamerNickname.
		/// </summary>
		public THistoryGamerLogin login;
		public TGuid[] loginDeviceIds;
		public string machineOwner;
		public TGuid[] machineOwnerGuids;
		public System.Nullable<long> match;
		public THistoryGamerNickname nickname;
		public TGuid[] operatingSystems;
		public TGamerLogin opponentLogin;
		public TGamerNickname opponentNickname;
		public TDecimalRange rake;
		public TDateRange startDate;
		public TGuid tableId;
		public string tableNameMask;
		public string[] tags;
		public TDecimalRange winLoss;
	}
	
	/// <summary>
	/// TRummyHandFilter derives from this class without adding members, so any field added here
	/// also becomes a rummy hand criterion.
	/// </summary>
	public class TPokerHandFilter : TBaseFilter
	{
		public System.Nullable<int> entryNumber;
		public TFraudFilter fraudFilter;
		public TGuid gameSessionId;
		public TGuid handId;
		/// <summary>
		/// One nullable long, kept apart from the numbers and matchNumbers ranges;
		/// TTournamentPlayerHandFilter declares a field with the same name and type.
		/// </summary>
		public System.Nullable<long> handOrMatchNumberPattern;
		public TGamerLogin login;
		public TLongRange matchNumbers;
		public TGamerNickname nickname;
		public TLongRange numbers;
		public TDateRange period;
		public TGuid[] playerPositions;
		public TAttributeState[] tableAttributes;
		public TGuid tableId;
		public TGuid tournamentId;
	}
	
	/// <summary>
	/// handNumber is nullable, so a lookup can go by handId, tableId or tournamentId with no number
	/// at all.
	/// </summary>
	public class TPokerHandHistoryDetailsFilter : TBaseFilter
	{
		public TGuid handId;
		public System.Nullable<long> handNumber;
		public TGuid tableId;
		public TGuid tournamentId;
	}
	
	public class TPokerHandsPageFilter : TBaseFilter
	{
		public TGuid gameSessionId;
		public TGuid handId;
		public TDateRange period;
		public TGuid tableId;
		public TGuid tournamentId;
	}
	
	public class TPokerMatchHistoryDetailsFilter : TBaseFilter
	{
		/// <summary>
		/// A plain long always holds a value, which is 0 when never assigned, so this filter cannot
		/// express "no match number", unlike the nullable handNumber above.
		/// </summary>
		public long matchNumber;
		public TGuid tableId;
		public TGuid tournamentId;
	}
	
	/// <summary>
	/// Inherits the wallets GUID list from TWalletsFilter; owners can be named both by the owner
	/// string and by the ownerGuids list, which are independent fields.
	/// </summary>
	public class TPokerTableFilter : TWalletsFilter
	{
		public TAttributeState[] attributes;
		public string creator;
		public TDateRange datePeriod;
		public System.Nullable<bool> finished;
		public string[] gameNames;
		public TGuid[] gameTableSettingsIds;
		public System.Nullable<long> hand;
		public TDecimalRange highStake;
		public string jackpotName;
		public TGamerLogin login;
		public System.Nullable<long> match;
		public TGamerNickname nickname;
		public string owner;
		public TGuid[] ownerGuids;
		public TGuid[] shareTypes;
		public TGuid tableId;
		public string tableName;
		public string[] tags;
	}
	
	/// <summary>
	/// Shares several field names with TPokerTableFilter (attributes, datePeriod, gameNames,
	/// highStake, jackpotName, shareTypes, tags) but declares them itself, so editing one class
	/// does not change the other.
	/// </summary>
	public class TPokerTableGroupFilter : TWalletsFilter
	{
		public System.Nullable<bool> activity;
		public TAttributeState[] attributes;
		public TDateRange datePeriod;
		public string[] gameNames;
		public TDecimalRange highStake;
		public string jackpotName;
		public string name;
		public TGuid[] shareTypes;
		public string[] tags;
	}
	
	/// <summary>
	/// Four TDateRange criteria cover the card lifecycle dates; creatorId is a single GUID while
	/// ownerId is a GUID array.
	/// </summary>
	public class TPrepaidCardListFilter : TWalletsFilter
	{
		public TDateRange activationDate;
		public string activator;
		public TDateRange assignDate;
		public string cardNumber;
		public TDateRange creationDate;
		public string creator;
		public TGuid creatorId;
		public TDateRange expirationDate;
		public string owner;
		public TGuid[] ownerId;
		public string seriesNumber;
		public TGuid[] status;
	}
	
	/// <summary>
	/// Both account criteria are mask strings, while owners can also be given as a GUID list in
	/// ownerGuid.
	/// </summary>
	public class TPrepaidCardTransactionListFilter : TWalletsFilter
	{
		public string cardNumber;
		public string initiatorAccountMask;
		public string ownerAccountMask;
		public TGuid[] ownerGuid;
		public TDateRange transactionDate;
		public TGuid[] types;
	}
	
	public class TPrepaidCardsSeriesFilter : TWalletsFilter
	{
		public TGuid[] agentGuid;
		public TDateRange creationDate;
		public string seriesMask;
		public TGuid[] statusGroups;
	}
	
	/// <summary>
	/// Apart from the two masks and promocodeName, every criterion is a GUID array.
	/// </summary>
	public class TPromocodeFilter : TBaseFilter
	{
		public string creatorMask;
		public TGuid[] creatorType;
		public string promocodeName;
		public TGuid[] referrerIds;
		public string referrerLoginMask;
		public TGuid[] referrerType;
		public TGuid[] status;
		public TGuid[] usageType;
	}
	
	/// <summary>
	/// active is nullable, so a search can leave activity unset instead of forcing true or false.
	/// </summary>
	public class TRakeStructureFilter : TBaseFilter
	{
		public System.Nullable<bool> active;
		public string name;
	}
	
	public class TReferredPlayersFilter : TBaseFilter
	{
		public string promoCodeName;
		public TGuid[] promotionsStatuses;
		public string referredPlayerAccountMask;
		public TGuid[] referredPlayerStatuses;
		public TGuid[] referringPlayersGuidList;
	}
	
	/// <summary>
	/// Derives from TWalletFilter, which holds a single wallet GUID, unlike the TWalletsFilter
	/// descendants, which hold a list.
	/// </summary>
	public class TReferringPlayerStatisticsFilter : TWalletFilter
	{
		public TDecimalRange averageDepositAmountRange;
		public TLongRange depositCountRange;
		public TLongRange referredPlayersCountRange;
		public string referringPlayersAccountMask;
		public TDecimalRange totalDepositAmountRange;
	}
	
	/// <summary>
	/// Adds only the casino flag to TAbstractGame; TRemoteSystemGames groups these under one name.
	/// </summary>
	public class TRemoteGame : TAbstractGame
	{
		public bool casino;
	}
	
	public class TRemoteGameSessionFilter : TBaseFilter
	{
		public TGuid[] gameGuids;
		public TGuid[] playerGuids;
		public TPlayerLogin playerLogin;
		public TPlayerNickName playerNickname;
		public TPlayerShortId playerShortId;
		public TGuid[] sessionIds;
		public TDateRange startDate;
		public TGuid[] statuses;
	}
	
	/// <summary>
	/// Through TWalletsRepPeriodFilter, this class inherits idList and reportPeriod from
	/// TRepPeriodFilter plus a wallets list, then adds a nullable enabled flag and remote game ids.
	/// </summary>
	public class TRemoteGamesFilter : TWalletsRepPeriodFilter
	{
		public System.Nullable<bool> enabled;
		public TGuid[] remoteGameIds;
	}
	
	public class TRemoteSystemGames : TIdentifiableTransportObject
	{
		public TRemoteGame[] games;
		public string name;
	}
	
	/// <summary>
	/// The base for TTransactionFilter and TWalletsRepPeriodFilter, both of which inherit idList
	/// and reportPeriod from here.
	/// </summary>
	public class TRepPeriodFilter : TBaseFilter
	{
		public TGuid[] idList;
		public TDateRange reportPeriod;
	}
	
	public class TRummyGame : TAbstractClubGame
	{
		public int rummyType;
	}
	
	/// <summary>
	/// Has no members of its own; it is a distinct type carrying exactly the TPokerHandFilter
	/// criteria.
	/// </summary>
	public class TRummyHandFilter : TPokerHandFilter
	{
	}
	
	public class TRummyHandWinnersFilter : TIdListFilter
	{
		public TGuid gameSessionId;
		public TGuid tableId;
	}
	
	/// <summary>
	/// stake is a single TDecimalRange, not the highStake and rake pair used by the poker filters.
	/// </summary>
	public class TRummyTableFilter : TBaseFilter
	{
		public TGuid[] captchaResults;
		public TDateRange datePeriod;
		public string[] gameNames;
		public TPlayerLogin login;
		public TGuid[] shareTypes;
		public TDecimalRange stake;
		public TGuid tableId;
		public string tableName;
	}
	
	/// <summary>
	/// A single visible flag applies to every GUID in contestGuids, so showing some contests and
	/// hiding others takes two objects.
	/// </summary>
	public class TSetContestVisibilityArgs : TBaseTransportObject
	{
		public TGuid[] contestGuids;
		public bool visible;
	}
	
	public class TSlotChatMessageFilter : TBaseFilter
	{
		public string channelName;
		public TDateRange datePeriod;
		public string[] faceNames;
		public string[] senderNicknames;
		public string text;
	}
	
	/// <summary>
	/// activity and testMode are nullable; coinValues is a TMoney array rather than a range.
	/// </summary>
	public class TSlotMachineListFilter : TBaseFilter
	{
		public System.Nullable<bool> activity;
		public TGuid[] availabilityTypes;
		public TMoney[] coinValues;
		public string creatorAccountMask;
		public TDateRange datePeriod;
		public string[] faceNames;
		public string[] gameNames;
		public THistoryGamerNickname holder;
		public string jackpotName;
		public TGuid[] machineGuids;
		public string machineNameMask;
		public TGuid[] roomGuids;
		public string roomName;
		public TGuid[] status;
		public System.Nullable<bool> testMode;
		public TGuid[] usedGameParameters;
	}
	
	/// <summary>
	/// includes and excludes are independent arrays; nothing in the type stops a string from
	/// appearing in both.
	/// </summary>
	public class TStringFilter : TBaseTransportObject
	{
		public string[] excludes;
		public string[] includes;
	}
	
	public class TSuspiciousPlayersFilter : TWalletFilter
	{
		public TAliasFilterValue aliasFilterValue;
		public TPlayerAttributesFilter attributes;
		public TDecimalRange balance;
		public TDecimalRange bonus;
		public TDateRange date;
		public TPlayerLogin login;
		public string[] networkNames;
		public TGuid[] statuses;
		public TGuid[] suspicionsId;
	}
	
	/// <summary>
	/// Adds a GUID list named type to the TPlayerAdjustmentListFilter criteria.
	/// </summary>
	public class TTournamentMoneyAdjustmentFilter : TPlayerAdjustmentListFilter
	{
		public TGuid[] type;
	}
	
	public class TTournamentPlayerHandFilter : TBaseFilter
	{
		public System.Nullable<long> handOrMatchNumberPattern;
		public TGuid tournamentGuid;
		public TGuid tournamentPlayerGuid;
	}
	
	/// <summary>
	/// TWithdrawalFilter has close counterparts of these fields under plural names (statuses,
	/// userTypes, paymentSystemTypes), so mapping between the two types must match fields by hand.
	/// </summary>
	public class TTransactionFilter : TRepPeriodFilter
	{
		public TGuid[] currency;
		public string externalId;
		public string[] faces;
		public string initiatorLogin;
		public TGuid internalId;
		public TGuid[] operationType;
		public string paymentMeansNumber;
		public TGuid[] paymentSystemType;
		public TPlayerAttributesFilter playerAttributes;
		/// <summary>
		/// Nullable, so an unset short id is distinct from 0.
		/// </summary>
		public System.Nullable<int> shortId;
		public TGuid[] status;
		public string userLogin;
		public TGuid[] userType;
	}
	
	/// <summary>
	/// Wraps a single TGuid in a transport object.
	/// </summary>
	public class TUploadableFilterGuid : TBaseTransportObject
	{
		public TGuid filterGuid;
	}
	
	public class TUserAccessRuleFilter : TBaseFilter
	{
		public TGuid[] accessAreas;
		public TGuid[] statuses;
		public TGuid userType;
	}
	
	public class TUserFilter : TBaseFilter
	{
		public string accountMask;
		public TAliasFilterValue aliasFilterValue;
		public string email;
		public TDateRange registrationDate;
	}
	
	/// <summary>
	/// defaultPercents is a plain bool and is false unless set.
	/// </summary>
	public class TWMasterPercentFilter : TBaseFilter
	{
		public bool defaultPercents;
		public TGuid[] ids;
	}
	
	/// <summary>
	/// Holds one wallet GUID; TWalletsFilter below holds a list.
	/// </summary>
	public class TWalletFilter : TBaseFilter
	{
		public TGuid wallet;
	}
	
	public class TWalletsFilter : TBaseFilter
	{
		public TGuid[] wallets;
	}
	
	/// <summary>
	/// Declares its own wallets list, which is not the one in TWalletsFilter, because it derives
	/// from TRepPeriodFilter to gain the report period.
	/// </summary>
	public class TWalletsRepPeriodFilter : TRepPeriodFilter
	{
		public TGuid[] wallets;
	}
	
	public class TWebmasterAnalizerFilter : TBaseFilter
	{
		public TAliasFilterValue aliasFilterValue;
		public TDateRange date;
		public TGuid[] players;
		public TGuid[] suspicionsId;
		public string webmasterAccount;
		public TGuid[] webmasterStatuses;
	}
	
	/// <summary>
	/// Shares the TOperationListFilter base with TWithdrawalFilter.
	/// </summary>
	public class TWebmasterPaymentFilter : TOperationListFilter
	{
		public TGuid[] paymentStates;
		public TGuid[] webmasterStatuses;
		public string wmAccount;
	}
	
	/// <summary>
	/// Counts are TLongRange values and revenues are TDecimalRange values.
	/// </summary>
	public class TWebmastersFilter : TBaseFilter
	{
		public string accountMask;
		public TAliasFilterValue aliasFilterValue;
		public TLongRange referredPlayers;
		public TLongRange referredWebmasters;
		public TDateRange regDate;
		public TDecimalRange revenuePlayers;
		public TDecimalRange revenueWebmasters;
		public TGuid[] webmasterStatuses;
	}
	
	public class TWithdrawalFilter : TOperationListFilter
	{
		public TGuid cashoutId;
		public string externalId;
		public string[] faces;
		public string initiatorLogin;
		public TGuid internalId;
		public string paymentMeansNumber;
		public TGuid[] paymentSystemTypes;
		public TPlayerAttributesFilter playerAttributes;
		public System.Nullable<int> shortId;
		public TGuid[] statuses;
		public string userLogin;
		public TGuid[] userTypes;
	}
		
	/// <summary>
	/// letterTemplate is a single GUID; the counts are TLongRange values and revenue is a
	/// TDecimalRange.
	/// </summary>
	public class TWmMailingListFilter : TWalletsFilter
	{
		public string emalMask;
		public TDateRange haveOpennedAccount;
		public TGuid letterTemplate;
		public TLongRange refferedPlayers;
		public TLongRange refferedWebmasters;
		public TDecimalRange revenue;
	}
	
	/// <summary>
	/// All fields are value types, so every instance carries a payoutPercent (0 if unset) alongside
	/// the supportsPayoutPercent and usePayoutPercent flags.
	/// </summary>
	public class TAbstractGameMath : TBaseTransportObject
	{
		public double payoutPercent;
		public bool supportsComfortablePlay;
		public bool supportsNaturalGame;
		public bool supportsPayoutPercent;
		public bool usePayoutPercent;
	}
	
	/// <summary>
	/// gameMath is typed with the base TAbstractGameMath, so its elements may be TCasinoGameMath or
	/// TFightingKingsPokerGameMath instances, and a reader needs a type check to reach their extra
	/// fields.
	/// </summary>
	public class TAbstractGameParametersWizard : TIdentifiableTransportObject
	{
		public TAutocontrol autocontrol;
		public TComfortablePlay comfortablePlay;
		public TAbstractGameMath[] gameMath;
		public TJackpots jackpots;
	}
	
	/// <summary>
	/// Has no fields; it is the common type of the bad-beat, bounty, contest and gold jackpot
	/// settings classes here.
	/// </summary>
	public class TAbstractJackpotSettings : TBaseTransportObject
	{
	}
	
	/// <summary>
	/// actionNumber and numberOfCards are nullable ints, while the amount and dead values are
	/// TDecimal.
	/// </summary>
	public class TActionCell : TCell
	{
		public System.Nullable<int> actionNumber;
		public TGuid actionType;
		public string allInType;
		public TDecimal amount;
		public TGuid banType;
		public TDecimal dead;
		public System.Nullable<int> numberOfCards;
	}
	
	/// <summary>
	/// Has no fields; TFugaGameTableSettings and TFugaJPTableSettings derive from it, and
	/// TGameParametersWizard holds a field of this type.
	/// </summary>
	public class TAdditionalGameTableSettings : TBaseTransportObject
	{
	}
	
	/// <summary>
	/// Images travel as byte arrays; counters and dates are nullable, while notChanged is a plain
	/// bool that defaults to false.
	/// </summary>
	public class TAdvertisement : TIdentifiableTransportObject
	{
		public System.Nullable<int> clickNumber;
		public System.Nullable<System.DateTime> creationDate;
		public string creatorLogin;
		public System.Nullable<bool> enabled;
		public string face;
		public byte[] imageValue;
		public string linkUrl;
		public string name;
		public bool notChanged;
		public System.Nullable<int> order;
		public byte[] previewImageValue;
		public System.Nullable<System.DateTime> publishDate;
		public string publisherLogin;
		public System.Nullable<int> showTime;
		public System.Nullable<int> viewNumber;
	}
	
	public class TAiCCell : TWinCell
	{
		public TPotChance[] chances;
		public TDecimal fee;
	}
	
	public class TAmountCell : TCell
	{
		public TDecimal amount;
	}
	
	/// <summary>
	/// Extends TAmountCell with a second TDecimal named delta.
	/// </summary>
	public class TAmountWithDeltaCell : TAmountCell
	{
		public TDecimal delta;
	}
	
	public class TAutocontrol : TBaseTransportObject
	{
		public TMoney bankAvailableAmount;
		public TMoney bankReservedAmount;
		public bool controlled;
		public double gainPercent;
	}
	
	/// <summary>
	/// Pairs a list of minimum-stake and percent entries with one wallet type.
	/// </summary>
	public class TBadBeatJackpotPayoutByTableStake : TBaseTransportObject
	{
		public TBadBeatJackpotPayoutPercent[] percents;
		public TGuid walletType;
	}
	
	public class TBadBeatJackpotPayoutPercent : TBaseTransportObject
	{
		public TDecimal minHighStake;
		public TDecimal percentToPay;
	}
	
	/// <summary>
	/// The percent fields are double, while the money amounts are TMoney; payoutsByTableStakes sits
	/// alongside the differPayoutsByTableStake flag, and the type does not link the two.
	/// </summary>
	public class TBadBeatJackpotSettings : TAbstractJackpotSettings
	{
		public double badBeatHandPercent;
		public bool differPayoutsByTableStake;
		public TMoney feePerPotPart;
		public TGuid gameType;
		public double houseRevenuePercent;
		public TMoney maxFee;
		public int minActivePlayers;
		public TGuid minCombination;
		public TMoney minRake;
		public double otherBbjTablePlayersPercent;
		public TBadBeatJackpotPayoutByTableStake[] payoutsByTableStakes;
		public bool pocketCardsInTop3ofFullHouse;
		public TMoney potPart;
		public double restPlayersPercent;
		public double winnerHandPercent;
	}
	
	public class TBadBeatMinCombinationConfig : TBaseTransportObject
	{
		public string caption;
		public TCombination[] combinations;
		public TGuid gameType;
	}
	
	public class TBalanceCell : TCell
	{
		public TDecimal balance;
		public TDecimal cap;
	}
	
	/// <summary>
	/// hands is an int count kept separate from the handsAmount and otherAmount TDecimal totals.
	/// </summary>
	public class TBbjWinStats : TIdentifiableTransportObject
	{
		public int hands;
		public TDecimal handsAmount;
		public string name;
		public TDecimal otherAmount;
		public TGuid wallet;
	}
		
	/// <summary>
	/// TBetCell, TCapCell and TCompPointsCell add nothing to TAmountCell; only their type tells
	/// them apart.
	/// </summary>
	public class TBetCell : TAmountCell
	{
	}
	
	/// <summary>
	/// costs and payoutPercents are separate arrays, and the type enforces no matching length
	/// between them.
	/// </summary>
	public class TBountyJackpotBuyinsSettings : TBaseTransportObject
	{
		public TDecimal[] costs;
		public TDecimal[] payoutPercents;
		public TGuid wallet;
	}
	
	public class TBountyJackpotPrize : TBaseTransportObject
	{
		public TDecimal percent;
		public TDecimal probability;
	}
	
	public class TBountyJackpotSettings : TAbstractJackpotSettings
	{
		public TBountyJackpotBuyinsSettings[] buyinsSettings;
		public TDecimal chanceToWinJackpotPercent;
		public TBountyJackpotPrize[] prizes;
	}
	
	public class TCapCell : TAmountCell
	{
	}
	
	public class TCaptionCell : TCell
	{
	}
	
	/// <summary>
	/// Carries the same cards, dead and fantasy data as THandHistoryCombination plus a name, but
	/// the two classes are not related by inheritance.
	/// </summary>
	public class TCardCombinationCell : TCardsCell
	{
		public string combinationName;
		public bool dead;
		public bool fantasy;
	}
	
	/// <summary>
	/// Cards are held as one string, not a collection.
	/// </summary>
	public class TCardsCell : TCell
	{
		public string cards;
	}
	
	/// <summary>
	/// payoutPercent is a double while realPayoutPercent is a TDecimal, so comparing them requires
	/// a conversion.
	/// </summary>
	public class TCasinoGameConfigAndStats : TIdentifiableTransportObject
	{
		public TMoney bet;
		public double casinoGainPercent;
		public bool controlled;
		public string face;
		public TMoney gainLossAmount;
		public TMoney gameBank;
		public TMoney gameJackpotSum;
		public string gameName;
		public TMoney jackpotWin;
		public double payoutPercent;
		public TDecimal realPayoutPercent;
		public int sessionsCount;
		public string tableName;
		public bool usePayoutPercent;
		public TGuid wallet;
		public TMoney win;
	}
	
	public class TCasinoGameMath : TAbstractGameMath
	{
		public double[] allowedPayoutPercents;
	}
	
	/// <summary>
	/// content is the only field every cell type shares.
	/// </summary>
	public class TCell : TBaseTransportObject
	{
		public string content;
	}
	
	public class TChatChannel : TIdentifiableTransportObject
	{
		public int countPlayers;
		public System.Nullable<System.DateTime> creationDate;
		public string creatorLogin;
		public bool defaultChannel;
		public bool enabled;
		public string face;
		public bool jackpotChannel;
		public string name;
		public string welcomeMessage;
	}
	
	/// <summary>
	/// date is nullable, while admin and dealer are plain bools that default to false.
	/// </summary>
	public class TChatMessage : TBaseTransportObject
	{
		public bool admin;
		public string channelName;
		public System.Nullable<System.DateTime> date;
		public bool dealer;
		public string network;
		public string sender;
		public TGuid senderId;
		public string text;
	}
	
	/// <summary>
	/// matchNumber is a plain long, so it is 0 when unset.
	/// </summary>
	public class TChinesePokerHand : THistoryHand
	{
		public TMoney cap;
		public string[] disconnectionProtectedPlayers;
		public long matchNumber;
		public TDecimal pointScore;
		public TGuid royaltyType;
		public TGuid scoringType;
	}
	
	public class TComfortablePlay : TBaseTransportObject
	{
		public int maxLossChain;
	}
		
	public class TCompPointsCell : TAmountCell
	{
	}
	
	/// <summary>
	/// contestSettingsId links to contest settings by GUID.
	/// </summary>
	public class TContestJackpotSettings : TAbstractJackpotSettings
	{
		public TGuid contestScheduleType;
		public TGuid contestSettingsId;
		public TMoney fee;
		public TMoney maxFee;
		public TMoney potPart;
	}
	
	public class TDiscardedCardsCell : TCardsCell
	{
	}
	
	/// <summary>
	/// combinationFrequency is an int array with no declared length.
	/// </summary>
	public class TFightingKingsPokerGameMath : TAbstractGameMath
	{
		public int[] combinationFrequency;
		public int doubleGameWinFrequency;
		public int sixCardWinFrequency;
	}
	
	/// <summary>
	/// THeader and TFooter both extend TRows without additions.
	/// </summary>
	public class TFooter : TRows
	{
	}
	
	/// <summary>
	/// All three settings are longs, which are 0 when unset.
	/// </summary>
	public class TFreeGameSettings : TIdentifiableTransportObject
	{
		public long allowTime;
		public long gamesNumber;
		public long timeLimits;
	}
	
	/// <summary>
	/// Matches TFugaJPTableSettings field for field except minimumPlayTime, yet the two are
	/// separate subclasses, so code handling one does not cover the other.
	/// </summary>
	public class TFugaGameTableSettings : TAdditionalGameTableSettings
	{
		public bool autoplay;
		public bool autoplayLossLimit;
		public int[] autoplayMaxNumbers;
		public TDecimal[] autoplayPossibleLossLimits;
		public TDecimal[] autoplayPossibleWinLimits;
		public bool autoplaySingleWinLimit;
		public bool doubleUp;
		public int minimumPlayTime;
	}
	
	public class TFugaJPTableSettings : TAdditionalGameTableSettings
	{
		public bool autoplay;
		public bool autoplayLossLimit;
		public int[] autoplayMaxNumbers;
		public TDecimal[] autoplayPossibleLossLimits;
		public TDecimal[] autoplayPossibleWinLimits;
		public bool autoplaySingleWinLimit;
		public bool doubleUp;
	}
	
	public class TGameChatHistory : TIdentifiableTransportObject
	{
		public TChatMessage[] messages;
		public string name;
	}
	
	/// <summary>
	/// Each section field below derives from TGameClientAppearanceSection and so carries its own
	/// enabled flag.
	/// </summary>
	public class TGameClientAppearance : TBaseTransportObject
	{
		public string face;
		public TGameClientGamesFilterAppearance gamesFilterAppearance;
		public TGameClientGamesInListHighlighting gamesInListHighlighting;
		public TGameClientMyGamesHighlighting myGamesHighlighting;
		public TGameClientOtherAppearance otherAppearanceSettings;
		public TGameClientTileImagesHighlighting tileImageHighlighting;
		public TGameClientTournamentStatusColoring tournamentStatusColoring;
	}
	
	/// <summary>
	/// Base of the six appearance sections; enabled is a plain bool that defaults to false.
	/// </summary>
	public class TGameClientAppearanceSection : TBaseTransportObject
	{
		public bool enabled;
	}
	
	public class TGameClientGamesFilterAppearance : TGameClientAppearanceSection
	{
		public TTagAppearanceWithIcon[] tableAttributes;
		public TTagAppearanceWithIcon[] tournamentAttributes;
	}
	
	public class TGameClientGamesInListHighlighting : TGameClientAppearanceSection
	{
		public TTagAppearanceWithIcon[] customTags;
		public TTagAppearanceWithIcon[] tableAttributes;
		public TTagAppearanceWithIcon[] tournamentAttributes;
	}
	
	public class TGameClientMyGamesHighlighting : TGameClientAppearanceSection
	{
		public TGameClientTextFormat[] formats;
	}
	
	public class TGameClientOtherAppearance : TGameClientAppearanceSection
	{
		public TGuid levelsVisibilty;
	}
	
	public class TGameClientTextFormat : TBaseTransportObject
	{
		public string backgroundColor;
		public TGuid clientType;
		public string color;
		public string weight;
	}
	
	public class TGameClientTileImagesHighlighting : TGameClientAppearanceSection
	{
		public TTileImageAppearance[] tags;
	}
	
	public class TGameClientTournamentStatusColoring : TGameClientAppearanceSection
	{
		public TTagAppearance[] statuses;
	}
	
	public class TGameHall : TIdentifiableTransportObject
	{
		public TGuid idGame;
		public string name;
	}
	
	/// <summary>
	/// records is typed with the base TIdentifiableTransportObject, so it can hold any subclass
	/// instance, and readers must check types; TGameRoomStatistics, TGameSessionStatistics and
	/// TGameStatistics do the same.
	/// </summary>
	public class TGameMachineStatistics : TBaseTransportObject
	{
		public string face;
		public string gameName;
		public TGuid machineGuid;
		public string machineName;
		public System.Nullable<System.DateTime> periodFrom;
		public System.Nullable<System.DateTime> periodTo;
		public TIdentifiableTransportObject[] records;
		public TGuid roomGuid;
		public string roomName;
		public TGuid usedGameParameters;
	}
	
	public class TGameName : TIdentifiableTransportObject
	{
		public string gameName;
		public string tableName;
	}
	
	public class TGameOwner : TIdentifiableTransportObject
	{
		public string name;
		public TGuid type;
	}
	
	public class TGameParametersPreset : TIdentifiableTransportObject
	{
		public TAbstractGameMath[] gameMath;
		public string gameName;
		public TGuid gameParametersId;
		public string name;
	}
	
	public class TGameParametersWizard : TAbstractGameParametersWizard
	{
		public TAdditionalGameTableSettings additionalGameTableSettings;
	}
	
	/// <summary>
	/// Five flags state which parts of a wizard can be edited for the named game.
	/// </summary>
	public class TGameParametersWizardConfig : TIdentifiableTransportObject
	{
		public bool autocontrolEditable;
		public bool coinValueEditable;
		public bool comfortPlayEditable;
		public bool gameMathEditable;
		public string gameName;
		public TGuid guiVariantGuid;
		public bool jackpotsEditable;
	}
	
	/// <summary>
	/// gainLossPercent is a long here, while TGamesAccountingRecord holds it as a TDecimal.
	/// </summary>
	public class TGamePlayer : TIdentifiableTransportObject
	{
		public TMoney bets;
		public long count;
		public TMoney gainLossAmount;
		public long gainLossPercent;
		public TGameName game;
		public TMoney payout;
		public TGamer player;
	}
	
	/// <summary>
	/// Combines configuration (payoutPercent, flags) with running totals held as TMoney.
	/// </summary>
	public class TGameRoom : TIdentifiableTransportObject
	{
		public bool active;
		public int activeMachinesCount;
		public TMoney bet;
		public double casinoGainPercent;
		public bool controlled;
		public System.Nullable<System.DateTime> creationDate;
		public TGamer creator;
		public TMoney cumulativeBank;
		public TMoney cumulativeJackpotSum;
		public TMoney gainLossAmount;
		public string gameName;
		public TGuid gameReferenceType;
		public int machinesCount;
		public string name;
		public double payoutPercent;
		public TDecimal realPayoutPercent;
		public TMoney roomBank;
		public TMoney roomJackpotSum;
		public int sessionsCount;
		public bool supportsComfortablePlay;
		public bool supportsNaturalGame;
		public bool supportsPayoutPercent;
		public TMoney win;
	}
	
	public class TGameRoomStatistics : TBaseTransportObject
	{
		public string gameName;
		public System.Nullable<System.DateTime> periodFrom;
		public System.Nullable<System.DateTime> periodTo;
		public TIdentifiableTransportObject[] records;
		public TGuid roomGuid;
		public string roomName;
		public TGuid usedGameParameters;
	}
	
	/// <summary>
	/// gameMachinesNumber is a plain int that defaults to 0 and sits alongside the
	/// createGameMachinesAutomatically flag.
	/// </summary>
	public class TGameRoomWizard : TAbstractGameParametersWizard
	{
		public TMoney coinValue;
		public bool createGameMachinesAutomatically;
		public int gameMachinesNumber;
		public string gameName;
		public string name;
		public TGuid usedGameParameters;
	}
	
	public class TGameSessionStatistics : TBaseTransportObject
	{
		public string face;
		public string gameName;
		public TGamer gamer;
		public TGuid machineGuid;
		public string machineName;
		public System.Nullable<System.DateTime> periodFrom;
		public System.Nullable<System.DateTime> periodTo;
		public TIdentifiableTransportObject[] records;
		public TGuid roomGuid;
		public string roomName;
	}
	
	public class TGameStatistics : TBaseTransportObject
	{
		public string gameName;
		public bool onlyUsingGameParameters;
		public System.Nullable<System.DateTime> periodFrom;
		public System.Nullable<System.DateTime> periodTo;
		public TIdentifiableTransportObject[] records;
	}
	
	public class TGameWinner : TBaseTransportObject
	{
		public string nickname;
		public TDecimal payouts;
	}
	
	public class TGamer : TIdentifiableTransportObject
	{
		public string login;
		public string nickname;
		public TGuid userId;
		public TGuid userType;
	}
	
	public class TGamesAccountingRecord : TIdentifiableTransportObject
	{
		public TMoney activitySimulator;
		public TMoney bets;
		public TMoney bonusBets;
		public TMoney closingBalance;
		public TDecimal gainLossPercent;
		public TGameName game;
		public TMoney gameBonusPayouts;
		public TGuid gameCategory;
		public TMoney jackpotPayout;
		public TMoney openingBalance;
		public TMoney payouts;
		public TMoney totalTurnover;
	}
	
	public class TGoldJackpotGameTypeSetting : TBaseTransportObject
	{
		public int countRun;
		public double currentOdds;
		public TGuid gameId;
		public double maxDeviancePercent;
		public TTargetOdds[] targetOdds;
		public TMoney totalRevenue;
	}
	
	/// <summary>
	/// enable is nullable, so an unset value is distinct from false.
	/// </summary>
	public class TGoldJackpotSettings : TAbstractJackpotSettings
	{
		public string creatorName;
		public System.Nullable<System.DateTime> date;
		public System.Nullable<bool> enable;
		public TGoldJackpotGameTypeSetting[] gameTypeSettings;
		public TMoney initialAmount;
		public double percent;
		public TMoney targetAmount;
	}
	
	public class THandHistoryActionTypeConfig : TIdentifiableTransportObject
	{
		public bool aggressive;
		public string displayName;
		public bool exit;
		public string fullName;
	}
	
	public class THandHistoryCombination : TBaseTransportObject
	{
		public string cards;
		public bool dead;
		public bool fantasy;
		public string name;
	}
	
	/// <summary>
	/// Carries two TTable values, details and summary, next to a plain text form and the chat
	/// history.
	/// </summary>
	public class THandHistoryDetails : TBaseTransportObject
	{
		public TGameChatHistory chatHistory;
		public TTable details;
		public string detailsText;
		public string handGame;
		public TTable summary;
	}
	
	public class THandPlayerNotes : TBaseTransportObject
	{
		public string mark;
		public string nickname;
		public string text;
	}
	
	/// <summary>
	/// Extends TRows without additions.
	/// </summary>
	public class THeader : TRows
	{
	}
}
