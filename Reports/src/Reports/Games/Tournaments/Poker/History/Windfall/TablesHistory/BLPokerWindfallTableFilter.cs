/*
 * Filters the windfall tables list. It is serializable and paged, and it reuses the base poker
 * table filter unchanged except for a type check and the order of visible fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
	[Serializable]
	[Paging]
	[ClassVersion("1.1")]
	internal class BLPokerWindfallTableFilter : BLBasePokerTableFilter
	{
		protected BLPokerWindfallTableFilter(IServer server)
			: base(server)
		{
		}

		///<summary>
		///Serialization constructor
		///</summary>
		protected BLPokerWindfallTableFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPokerWindfallTableFilter()
		{
		}

		/// <summary>
		/// The cast throws InvalidCastException unless the base filter is a
		/// TPokerTournamentTableFilter. This ensures only poker tournament table filters reach the
		/// base initialization.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var transport = (TPokerTournamentTableFilter)baseFilter;
			return base.InitFilter(transport);
		}

		#region Order

		/// <summary>
		/// Fields, which will display on a UI and print.
		/// If field is used in comments then is must be removed.
		/// </summary>
		public override string[] GetOrderProperties() =>
			new[] {
				"DatePeriod",
				"Hand",
				"PlayerNicknameMask",
				"PlayerLoginMask",
			};

		#endregion //order
	}
}
