/*
 * Describes a read-only row of a player cash-adjustment report. It is built from a transport
 * TBalanceAdjustment and adds a face value and a type, resolved through the balance-adjustment
 * type dictionary, to the common adjustment fields. It matches BLAccBalanceAdjustment in data but
 * has its own caption and column order.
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
	[ClassVersion("1.4")]
	internal class BLPlayerCashAdjustment : BLPlayerBaseAdjustment
	{
		/// <summary>
		/// Both fields are set only by the transport constructor and stay null after the
		/// parameterless one.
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

		protected BLPlayerCashAdjustment(TBalanceAdjustment info, IServer server)
			: base(info, server)
		{
			face = info.face;
			// Uses the same dictionary as the balance-adjustment filter, so type ids shown here
			// match the filter's choices.
			type = TLConverter.GetTypesSelector("DYID_BALANCE_ADJUSTMENT_FILTER_TYPE", server, info.type);
		}

		protected BLPlayerCashAdjustment()
		{
		}

		public override string GetCaption()
		{
			return "Player cash adjustment";
		}

		/// <summary>
		/// Sets the order of seven columns. There is no ShortId column, unlike
		/// BLAccBalanceAdjustment.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[7] { "Face", "Date", "Player", "Initiator", "Type", "Amount", "Comment" };
		}
	}
}
