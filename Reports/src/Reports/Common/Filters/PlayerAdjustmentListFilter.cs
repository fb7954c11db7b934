/*
 * Holds the settings of the player adjustments list and converts them into a
 * TPlayerAdjustmentListFilter for the server. Each property keeps its value in a private field.
 * InitFilter copies the fields into the transport object and then hands it to the base for the
 * fields the base owns. GetOrderProperties gives the order of the editable properties, and Ids,
 * which is set in code and not saved, limits the list to the given ids.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Paged filter of players' adjustments: period, wallets, faces, player, initiator login mask
	/// and amount range. In a player's explorer the ids limit it to that player.
	/// </summary>
	[Serializable]
	[Paging()]
	[ClassVersion("1.0")]
	internal class PlayerAdjustmentListFilter : BLRepPeriodWithTimeFilter, IGUIDListFilter
	{
		[CurrencySelector(WalletAttribute.Accountable, false)]
		private WalletGroupedMultiSelector wallets;

		private FaceFilter networks;

		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> player;

		private string initiator;

		private BLDecimalRange amount;

		/// <summary>
		/// Not serialized, so a saved and restored filter has no id restriction.
		/// </summary>
		[NonSerialized]
		private BLGUIDList ids;

		protected PlayerAdjustmentListFilter()
		{
		}

		protected PlayerAdjustmentListFilter(IServer server) : base(server)
		{
		}

		protected PlayerAdjustmentListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[FilterCategory()]
		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return wallets; }
			set { wallets = value; }
		}

		[FilterCategory()]
		[DisplayText("Face")]
		public FaceFilter Networks
		{
			get { return networks; }
			set { networks = value; }
		}

		[FilterCategory()]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.Login)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> Player
		{
			get { return player; }
			set { player = value; }
		}

		[FilterCategory()]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.BackOfficeInitiatorLoginMask)]
		public virtual string Initiator
		{
			get { return initiator; }
			set { initiator = value; }
		}

		[FilterCategory()]
		[DisplayText("Amount")]
		public BLDecimalRange Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		public BLGUIDList Ids
		{
			get { return ids; }
			set { ids = value; }
		}

		public override object GetTransport()
		{
			// Unlike the base adjustment filter, this returns whatever the base InitFilter
			// returns.
			return InitFilter(new TPlayerAdjustmentListFilter());
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TPlayerAdjustmentListFilter)baseFilter;
			// With no wallet selector, null is passed to PrepareGuidArray.
			filter.wallets = TLConverter.PrepareGuidArray(wallets?.GetSelectedIds());
			filter.faces = TLConverter.PrepareNetworkNamesArray(networks);
			// A new login object is created on every call and then filled from the player upload
			// data.
			filter.login = new TPlayerLogin();
			SetUploadFilterData(player, filter.login);
			filter.initiatorLoginMask = TLConverter.PrepareString(initiator);
			filter.amount = TLConverter.PrepareDecimalRange(amount);
			filter.idList = TLConverter.PrepareGUIDArray(ids);
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// Names the properties in this order, starting with the base's ReportPeriodWithTime. Ids,
		/// which is set only in code, is left out.
		/// </summary>
		public override String[] GetOrderProperties()
		{
			return new string[]
				{
					nameof(ReportPeriodWithTime),
					nameof(Wallets),
					nameof(Networks),
					nameof(Player),
					nameof(Initiator),
					nameof(Amount)
				};
		}
	}
}
