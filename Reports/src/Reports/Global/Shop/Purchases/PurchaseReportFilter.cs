/*
 * Defines the filters for the purchases report. An abstract base holds the date period and the
 * product type, price type and status selectors, and two concrete variants add a player scope.
 * GetTransport fills a TPurchaseListFilter from the shared fields and then passes it to
 * InitFilter. Each variant overrides InitFilter to add its own fields before chaining to the base
 * InitFilter. The player variant restricts by externally supplied player GUIDs; the server variant
 * restricts by faces and by player logins.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
	/// <summary>
	/// Abstract, so only a subclass can be used; each subclass decides through its InitFilter
	/// override how the player part of the transport filter is set.
	/// </summary>
	[Serializable]
	internal abstract class PurchaseReportFilter : BLReportBaseFilter
	{
		#region Construction & Destruction

		protected PurchaseReportFilter()
		{
		}

		protected PurchaseReportFilter(IServer server) :
			base(server)
		{
		}

		/// <summary>
		/// Used when the filter is deserialized; it hands the serialization data to the base.
		/// </summary>
		protected PurchaseReportFilter(SerializationInfo si, StreamingContext ctx) :
			base(si, ctx)
		{
		}

		#endregion

		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateRange DatePeriod
		{
			get;
			set;
		}

		/// <summary>
		/// The backing field carries the DictionarySelector attribute naming DYID_PRODUCT_TYPE,
		/// which ties this selector to that dictionary.
		/// </summary>
		[FilterCategory]
		[DisplayText("Product type")]
		public ListSelector ProductType
		{
			get { return this.productType; }
			set { this.productType = value; }
		}

		[FilterCategory]
		[DisplayText("Price type")]
		public ListSelector PriceType
		{
			get { return this.priceType; }
			set { this.priceType = value; }
		}

		[FilterCategory]
		[DisplayText("Status")]
		public ListSelector Status
		{
			get { return this.status; }
			set { this.status = value; }
		}

		#region Overridden Methods

		/// <summary>
		/// Each selector is sent as an array of the chosen GUIDs, and DatePeriod is converted with
		/// PrepareDateRange(false). Because InitFilter is virtual, the subclass override runs next
		/// and receives a filter that already holds these fields.
		/// </summary>
		public override object GetTransport()
		{
			var filter = new TPurchaseListFilter
			{
				date = this.DatePeriod.PrepareDateRange(false),
				priceType = this.priceType.PrepareGUIDArray(),
				productType = this.productType.PrepareGUIDArray(),
				status = this.status.PrepareGUIDArray()
			};

			// The override adds its player fields and then calls the base InitFilter; whatever
			// that chain returns becomes the transport object.
			return this.InitFilter(filter);
		}

		#endregion

		#region Member Data

		/// <summary>
		/// Each selector field names the dictionary whose GUIDs GetTransport sends. Status uses
		/// DYID_PURCHASE_STATUS, the same dictionary PurchaseReport uses to show a row's status.
		/// </summary>
		[DictionarySelector("DYID_PRODUCT_TYPE", true)]
		private ListSelector productType;

		[DictionarySelector("DYID_PRICE_TYPE", true)]
		private ListSelector priceType;

		[DictionarySelector("DYID_PURCHASE_STATUS", true)]
		private ListSelector status;

		#endregion Member Data
	}

	/// <summary>
	/// This variant takes its player set as GUIDs through IGUIDListFilter.Ids rather than from a
	/// user-edited field.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class PurchaseReportPlayerFilter : PurchaseReportFilter, IGUIDListFilter
	{
		#region Construction & Destruction

		public PurchaseReportPlayerFilter()
		{
		}

		public PurchaseReportPlayerFilter(IServer server) :
			base(server)
		{
		}

		public PurchaseReportPlayerFilter(SerializationInfo si, StreamingContext ctx) :
			base(si, ctx)
		{
		}

		#endregion

		#region IGUIDListFilter Members

		/// <summary>
		/// Marked NonSerialized, so the list is left out of field-based serialization; Ids must be
		/// set before GetTransport so that the player GUIDs can be prepared.
		/// </summary>
		[NonSerialized]
		private BLGUIDList playerIds;

		public BLGUIDList Ids
		{
			get { return this.playerIds; }
			set { this.playerIds = value; }
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// The cast relies on receiving the TPurchaseListFilter that GetTransport built. Player
		/// GUIDs are added before the call is chained to the base.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			((TPurchaseListFilter) baseFilter).playerGuids = playerIds.PrepareGUIDArray();

			return base.InitFilter(baseFilter);
		}

		#endregion

		/// <summary>
		/// Sets the display order of the editable filter fields; Ids has no entry here.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			string[] orderColumns = {"DatePeriod", "ProductType", "PriceType", "Status"};

			return orderColumns;
		}
	}

	/// <summary>
	/// This variant lets the user pick faces and enter or upload player logins instead of passing
	/// player GUIDs.
	/// </summary>
	[Serializable]
	[ClassVersion("1.0")]
	internal class PurchaseReportServerFilter : PurchaseReportFilter
	{
		#region Construction & Destruction

		public PurchaseReportServerFilter()
		{
		}

		public PurchaseReportServerFilter(IServer server) :
			base(server)
		{
		}

		public PurchaseReportServerFilter(SerializationInfo si, StreamingContext ctx) :
			base(si, ctx)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// In InitFilter, the chosen faces go into the transport face field through
		/// PrepareNetworkNamesArray.
		/// </summary>
		[FilterCategory]
		[DisplayText("Face")]
		public FaceFilter Faces
		{
			get;
			set;
		}

		/// <summary>
		/// Player logins can be typed in or uploaded; UploadFilterDataText labels the uploaded
		/// values as logins.
		/// </summary>
		[FilterCategory]
		[DisplayText("Player")]
		[EditMaskStringAttribute(EditMaskKeys.Name)]
		[UploadFilterDataText("logins")]
		public UploadFilterData<string> Player
		{
			get { return this.player; }
			set { this.player = value; }
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// Faces are written first. SetUploadFilterData then fills playerLoginFilterGuid and
		/// playerLogin by reference from the Player selection, and finally the call is chained to
		/// the base InitFilter.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var filter = (TPurchaseListFilter) baseFilter;

			filter.face = this.Faces.PrepareNetworkNamesArray();

			// player-related data:
			SetUploadFilterData(this.Player, ref filter.playerLoginFilterGuid, ref filter.playerLogin);

			return base.InitFilter(baseFilter);
		}

		#endregion

		/// <summary>
		/// Adds Faces and Player to the order used by the player variant.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			string[] orderColumns = {"DatePeriod", "Faces", "Player", "ProductType", "PriceType", "Status"};

			return orderColumns;
		}

		/// <summary>
		/// The QueryFilterSelector attribute with the PlayerLogin key links this field to the
		/// player-login query filter type.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> player;
	}
}
