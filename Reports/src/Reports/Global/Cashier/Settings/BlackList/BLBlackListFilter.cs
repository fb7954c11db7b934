/*
 * Describes the black list query: a date range, selected entry types, a text value and an optional
 * list of player ids. It turns them into a TBlackListFilter transport for the server, with paging
 * and ordering by date, type or value.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
	/// <summary>
	/// Filter of the black list entries: by date, kind and value; limited to the players an
	/// explorer is open for through Ids.
	/// </summary>
	[Serializable]
	[Paging]
	internal class BLBlackListFilter : BLReportBaseFilter, IGUIDListFilter
	{
		/// <summary>
		/// The selectable types come from the black list types dictionary.
		/// </summary>
		[DictionarySelector(DictionariesEnum.DYID_BLACK_LIST_TYPES, true)]
		private ListSelector types;

		/// <summary>
		/// The player ids are not serialized, so a deserialized filter has no player restriction
		/// until Ids is set again.
		/// </summary>
		[NonSerialized]
		private BLGUIDList players;

		protected BLBlackListFilter()
		{
		}

		protected BLBlackListFilter(IServer server)
			: base(server)
		{
		}

		protected BLBlackListFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[FilterCategory]
		[DisplayText("Date")]
		public BLDateTimeRange Date { get; set; }

		[FilterCategory]
		[DisplayText("Type")]
		public ListSelector Types
		{
			get { return types; }
			set { types = value; }
		}

		[FilterCategory]
		[DisplayText("Value")]
		[EditMaskString(EditMaskKeys.TextMask)]
		public string Value { get; set; }

		public BLGUIDList Ids
		{
			get { return players; }
			set { players = value; }
		}

		public override object GetTransport()
		{
			// Each field goes through TLConverter, and the player ids and selected type ids both
			// become GUID arrays.
			var filter = new TBlackListFilter
			{
				dateRange = TLConverter.PrepareDateRange(Date),
				players = TLConverter.PrepareGUIDArray(players),
				typesIdList = TLConverter.PrepareGUIDArray(types),
				value = TLConverter.PrepareString(Value)
			};
			// InitFilter receives the transport once its own fields are filled, before it is
			// returned.
			InitFilter(filter);
			return filter;
		}

		public override string[] GetOrderProperties()
		{
			// These names match the filter's properties, which are the columns the result can be
			// ordered by.
			return new[] { "Date", "Types", "Value" };
		}
	}
}
