/*
 * Describes a read-only row of a player balance-adjustment report. It is built from a transport
 * TBalanceAdjustment and adds a face value and a type to the common adjustment fields. The type id
 * is resolved against the balance-adjustment type dictionary when the row is created.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	[ClassVersion("1.7")]
	internal class BLAccBalanceAdjustment : BLPlayerBaseAdjustment
	{
		/// <summary>
		/// Both fields are filled only by the transport constructor. The parameterless constructor
		/// leaves them null.
		/// </summary>
		private readonly string face;

		private readonly TypesSelector type;

		[CommonCategory]
		[DisplayText("Face")]
		public string Face => face;

		[CommonCategory]
		[DisplayText("Type")]
		[Feature(new FeatureKeys[] { FeatureKeys.TOKENS })]
		public TypesSelector Type => type;

		/// <summary>
		/// The type is looked up in the same dictionary that the matching filter uses for its Type
		/// selector, so filter values and row values agree.
		/// </summary>
		protected BLAccBalanceAdjustment(TBalanceAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
			face = adjustment.face;
			type = TLConverter.GetTypesSelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", server, adjustment.type);
		}

		protected BLAccBalanceAdjustment()
		{
		}

		public override string GetCaption()
		{
			return "Player Adjustment";
		}

		/// <summary>
		/// Sets the display order of the eight report columns. Unlike BLPlayerCashAdjustment, it
		/// includes ShortId.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[8] { "Face", "Date", "Initiator", "Type", "ShortId", "Player", "Amount", "Comment" };
		}
	}
}
