using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	/// <summary>
	/// Paged, serializable filter scoped to one player's adjustments.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.4")]
	internal class BLPlayerTournamentMoneyAdjustmentFilter : BLTournamentMoneyAdjustmentFilter
	{
		protected BLPlayerTournamentMoneyAdjustmentFilter(IServer server)
			: base(server)
		{
		}

		///<summary>
		///Serialization constructor
		///</summary>
		protected BLPlayerTournamentMoneyAdjustmentFilter(SerializationInfo si,StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPlayerTournamentMoneyAdjustmentFilter()
		{
		}
		#region Order
	
		/// <summary>
		/// Fields, which will display on a UI and print.
		/// If field is used in comments then is must be removed.
		/// </summary>
		public override string[] GetOrderProperties() =>
			new[]{
				"ReportPeriodWithTime",
				"Wallets",
				"Networks",
				"Type",
				"Initiator",
				"Amount"
		};
		#endregion //order
	}

}
