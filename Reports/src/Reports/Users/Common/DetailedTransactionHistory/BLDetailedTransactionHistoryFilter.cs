/*
 * Holds the criteria for a detailed transaction history report and turns them into a
 * TDetailedTransactionHistoryFilter for the server. BLDetailedTransactionHistoryFilter stores
 * amount ranges, a date range, text masks and ID lists behind attributed properties. GetTransport
 * converts each value through TLConverter and then lets the base class add its own fields.
 * OperationTypesTreeMultiSelector builds the operation-type tree from player or agent filter items
 * in the cached session data. BLTransactionHistoryFilterItems and BLTransactionHistoryGroup
 * convert those items from their transport form, and each leaf gets its caption from a server
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
	internal abstract class BLDetailedTransactionHistoryFilter : BLReportBaseFilter, IGUIDListFilter
	{
		#region Private Fields

		private BLDecimalRange bonusAmount;

		private BLDecimalRange gameBonusAmount;

		private BLDecimalRange cashAmount;

		private BLDateTimeRange date;

		private string detailsMask;

		/// <summary>
		/// Marked NonSerialized, so field-based serialization of the filter skips the operation ID.
		/// </summary>
		[NonSerialized]
		private string operationId;

		private BLDecimalRange initialBalance;

		private BLDecimalRange initialBonusBalance;

		private string initiatorMask;

		/// <summary>
		/// Also NonSerialized; these IDs are set through Ids rather than through a displayed filter
		/// field.
		/// </summary>
		[NonSerialized]
		private BLGUIDList userIds;

		private BLDecimalRange tournamentMoneyAmount;

		private BLDecimalRange tournamentTicketAmount;

		#endregion

		#region Abstract Properties

		/// <summary>
		/// GetTransport calls GetSelectedIds on this selector, so a subclass must supply a non-null
		/// instance before a transport is built.
		/// </summary>
		[FilterCategory]
		[DisplayText("Operation type")]
		public abstract OperationTypesTreeMultiSelector OperationTypes { get; set; }

		/// <summary>
		/// Kept protected so that the public Wallets property below can carry the display and
		/// feature attributes; GetTransport reads the selected wallet IDs from here.
		/// </summary>
		protected abstract WalletGroupedMultiSelector WalletsInternal { get; set; }

		#endregion

		protected BLDetailedTransactionHistoryFilter(IServer server) : base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor; the field values are restored by the base class.
		/// </summary>
		protected BLDetailedTransactionHistoryFilter(System.Runtime.Serialization.SerializationInfo si,
			System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
		{
		}

		protected BLDetailedTransactionHistoryFilter()
		{
		}

		/// <summary>
		/// Builds a new transport object on each call and copies every range, mask and ID list into
		/// it in converted form.
		/// </summary>
		public override object GetTransport()
		{
			var transport = new TDetailedTransactionHistoryFilter()
			{
				bonusAmount = TLConverter.PrepareDecimalRange(bonusAmount),
				gameBonusAmount = TLConverter.PrepareDecimalRange(gameBonusAmount),
				cashAmount = TLConverter.PrepareDecimalRange(cashAmount),
				date = TLConverter.PrepareDateRange(date, false),
				detailsMask = detailsMask,
				idList = TLConverter.PrepareGUIDArray(operationId),
				initialBalance = TLConverter.PrepareDecimalRange(initialBalance),
				initialBonusBalance = TLConverter.PrepareDecimalRange(initialBonusBalance),
				initiatorMask = initiatorMask,
				operationTypes = TLConverter.PrepareGuidArray(OperationTypes.GetSelectedIds()),
				userIds = TLConverter.PrepareGUIDArray(userIds),
				tournamentMoneyAmount = TLConverter.PrepareDecimalRange(tournamentMoneyAmount),
				tournamentTicketAmount = TLConverter.PrepareDecimalRange(tournamentTicketAmount),
				wallets = TLConverter.PrepareGUIDArray(WalletsInternal.GetSelectedIds())
			};
			// Runs after the object initializer, so the base class fills its own fields on the
			// transport that already holds this filter's values.
			InitFilter(transport);
			return transport;
		}

		[FilterCategory]
		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return WalletsInternal; }
			set { WalletsInternal = value; }
		}

		[FilterCategory]
		[DisplayText("Operation ID")]
		[EditMaskString(EditMaskKeys.Guid)]
		public string OperationId
		{
			get { return operationId; }
			set { operationId = value; }
		}

		[FilterCategory]
		[DisplayText("BM amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		[Feature(FeatureKeys.BONUS_MONEY)]
		public BLDecimalRange BonusAmount
		{
			get { return bonusAmount; }
			set { bonusAmount = value; }
		}

		[FilterCategory]
		[DisplayText("GB amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		[Feature(FeatureKeys.GAME_BONUS)]
		public BLDecimalRange GameBonusAmount
		{
			get { return gameBonusAmount; }
			set { gameBonusAmount = value; }
		}

		[FilterCategory]
		[DisplayText("Cash amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		public BLDecimalRange CashAmount
		{
			get { return cashAmount; }
			set { cashAmount = value; }
		}

		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateTimeRange Date
		{
			get { return date; }
			set { date = value; }
		}

		[FilterCategory]
		[DisplayText("Details")]
		[EditMaskString(EditMaskKeys.Mask)]
		public string DetailsMask
		{
			get { return detailsMask; }
			set { detailsMask = value; }
		}

		[FilterCategory]
		[DisplayText("Initial balance")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		public BLDecimalRange InitialBalance
		{
			get { return initialBalance; }
			set { initialBalance = value; }
		}

		[FilterCategory]
		[DisplayText("BM amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		public BLDecimalRange InitialBonusBalance
		{
			get { return initialBonusBalance; }
			set { initialBonusBalance = value; }
		}

		[FilterCategory]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.InitiatorMask)]
		[InitiatorDescriptionText(InitiatorType.Admin, InitiatorType.Player, InitiatorType.Agent,
			InitiatorType.Affiliate)]
		public string InitiatorMask
		{
			get { return initiatorMask; }
			set { initiatorMask = value; }
		}

		/// <summary>
		/// Implements IGUIDListFilter and, unlike the other properties, carries no display
		/// attributes.
		/// </summary>
		public BLGUIDList Ids
		{
			get { return userIds; }
			set { userIds = value; }
		}

		[FilterCategory]
		[DisplayText("TM amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		[Feature(FeatureKeys.TOURNAMENT_MONEY)]
		public BLDecimalRange TournamentMoneyAmount
		{
			get { return tournamentMoneyAmount; }
			set { tournamentMoneyAmount = value; }
		}

		[FilterCategory]
		[DisplayText("Ticket amount")]
		[EditMaskString(EditMaskKeys.DecimalRange)]
		[Feature(FeatureKeys.TICKETS)]
		public BLDecimalRange TournamentTicketAmount
		{
			get { return tournamentTicketAmount; }
			set { tournamentTicketAmount = value; }
		}
	}

	/// <summary>
	/// Wraps the server's game and non-game operation groups; a list is null when the server sent
	/// none.
	/// </summary>
	public class BLTransactionHistoryFilterItems
	{
		public IReadOnlyList<BLTransactionHistoryGroup> GameGroups { get; }
		public IReadOnlyList<BLTransactionHistoryGroup> NonGameGroups { get; }

		public BLTransactionHistoryFilterItems(TTransactionHistoryFilterItems items)
		{
			GameGroups = Convert(items.gameGroups);
			NonGameGroups = Convert(items.nonGameGroups);
		}

		private static IReadOnlyList<BLTransactionHistoryGroup> Convert(
			TTransactionHistoryGroup[] tTransactionHistoryGroups)
		{
			// Empty arrays are turned into null as well, so callers need only a null check; Init
			// in the selector below relies on this.
			if (tTransactionHistoryGroups == null || !tTransactionHistoryGroups.Any())
			{
				return null;
			}

			return tTransactionHistoryGroups.Select(item => new BLTransactionHistoryGroup(item))
				.ToList();
		}
	}

	public class BLTransactionHistoryGroup
	{
		public string Name { get; }
		public IReadOnlyCollection<BLBaseGUID> OperationTypes { get; }

		public BLTransactionHistoryGroup(TTransactionHistoryGroup transactionOperationGroup)
		{
			Name = transactionOperationGroup.name;
			// Converts each transport ID with GetBaseGUID into a read-only collection, so the
			// group's contents cannot change after it is built.
			OperationTypes = transactionOperationGroup.operationTypes.Select(TLConverterBase.GetBaseGUID).ToList()
				.AsReadOnly();
		}
	}

	public class OperationTypesTreeMultiSelector : TreeMultiSelector<BLBaseGUID>
	{
		/// <summary>
		/// These captions label the root node and the two branch nodes of the tree.
		/// </summary>
		private const string ALL_OPERATIONS = "All operations";
		private const string GAME_OPERATIONS = "Games";
		private const string NON_GAME_OPERATIONS = "Operations";

		private readonly bool isPlayer;
		private readonly IDictionary<BLBaseGUID, string> operationTypesDictionary;

		/// <summary>
		/// Used by Clone; the copy keeps the isPlayer flag and shares the same dictionary instance
		/// with the original.
		/// </summary>
		private OperationTypesTreeMultiSelector(OperationTypesTreeMultiSelector selector)
		{
			isPlayer = selector.isPlayer;
			operationTypesDictionary = selector.operationTypesDictionary;
		}

		public OperationTypesTreeMultiSelector(SelectorParameters parameters)
		{
			// The selector needs the dictionary ID and the player flag that only
			// OperationTypeSelectorAttribute provides, so any other attribute type raises a
			// TorsatraException.
			var attribute = parameters.Attribute as OperationTypeSelectorAttribute;
			if (attribute == null)
			{
				throw new TorsatraException("Wrong selector attribute. Use OperationTypeSelectorAttribute");
			}

			var serverDictionaries = AllDictionaries.Instance.GetDictionaries(parameters.Server);
			operationTypesDictionary = serverDictionaries.GetDictionary(attribute.DictionaryId);
			isPlayer = attribute.IsPlayer;
			// Session data is looked up per server, and Init takes its filter items from it.
			var sessionData = SessionDataCache.Instance[parameters.Server];
			Init(sessionData);
		}

		private void Init(BLSessionData sessionData)
		{
			// isPlayer decides whether the player or the agent set of operation groups fills the
			// tree.
			var transactionHistoryFilterItems = isPlayer ? sessionData.PlayerTransactionHistoryFilter : sessionData.AgentTransactionHistoryFilter;
			var allItems = new List<TreeItem>();
			// The root node is always added, so the tree has at least this node even when both
			// lists are null.
			var allOperationsGroup = new GroupTreeItem(ALL_OPERATIONS);
			allItems.Add(allOperationsGroup);
			if (transactionHistoryFilterItems.GameGroups != null)
			{
				allOperationsGroup.Items.Add(GetItems(GAME_OPERATIONS, transactionHistoryFilterItems.GameGroups));
			}

			if (transactionHistoryFilterItems.NonGameGroups != null)
			{
				allOperationsGroup.Items.Add(GetItems(NON_GAME_OPERATIONS,
					transactionHistoryFilterItems.NonGameGroups));
			}

			base.Init(allItems, true);
		}

		/// <summary>
		/// Builds three levels: a caption node, one node for each group under its Name, and one
		/// KeyTreeItem leaf for each operation type. For example, Games with one group "Slots"
		/// holding two IDs gives Games &gt; Slots &gt; two leaves. Each leaf caption comes from the
		/// dictionary indexer, which throws if an ID has no entry.
		/// </summary>
		private GroupTreeItem GetItems(string caption, IReadOnlyList<BLTransactionHistoryGroup> groups)
		{
			return new GroupTreeItem(
				caption,
				groups.Select(transactionHistoryGroup => new GroupTreeItem(
						transactionHistoryGroup.Name,
						transactionHistoryGroup.OperationTypes.Select(operationTypeId =>
							new KeyTreeItem<BLBaseGUID>(
								operationTypeId,
								operationTypesDictionary[operationTypeId]))
						.Cast<TreeItem>().ToList()))
					.Cast<TreeItem>()
					.ToList()
			);
		}

		/// <summary>
		/// Returns a copy built by the private copy constructor rather than running Init again.
		/// </summary>
		public override object Clone()
		{
			return new OperationTypesTreeMultiSelector(this);
		}
	}
}
