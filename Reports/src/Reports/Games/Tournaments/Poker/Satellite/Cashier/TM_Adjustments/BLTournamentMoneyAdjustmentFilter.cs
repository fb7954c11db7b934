/*
 * Filters the list of tournament money adjustments. It adds a change type selector to the player
 * adjustment filter. GetTransport builds the server filter from the selected types, and then lets
 * InitFilter fill in the shared fields. The Initiator override keeps the base value and only
 * attaches an admin initiator description.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	[Serializable]
	[Paging]
	[ClassVersion("1.9")]
	internal class BLTournamentMoneyAdjustmentFilter : PlayerAdjustmentListFilter
	{
		protected BLTournamentMoneyAdjustmentFilter(IServer server)
			: base(server)
		{
		}

		///<summary>
		///Serialization constructor
		///</summary>
		protected BLTournamentMoneyAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLTournamentMoneyAdjustmentFilter()
		{
		}

		/// <summary>
		/// Filled from the change type dictionary. It is also the backing field that Type exposes,
		/// so both share one value.
		/// </summary>
		[DictionarySelector("DYID_TOURNAMENT_MONEY_CHANGE_TYPE", false)]
		private ListSelector type;
		[FilterCategory]
		[DisplayText("Type")]
		public ListSelector Type { get { return this.type; } set { this.type = value; } }

		public override object GetTransport()
		{
			// The selected type GUIDs are set first. Then InitFilter receives the same object
			// before it is returned.
			var transport = new TTournamentMoneyAdjustmentFilter
			{
				type = TLразд_CONVERT.PrepareGUIDArray(this.type),
			};
			this.InitFilter(transport);
			return transport;
		}

		/// <summary>
		/// Get and set go straight to the base. Only the attribute differs.
		/// </summary>
		[InitiatorDescriptionText(InitiatorType.Admin)]
		public override string Initiator { get => base.Initiator; set => base.Initiator = value; }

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
				"Player",
				"Type",
				"Initiator",
				"Amount"
			};

		#endregion //order
	}
}
