using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	/// <summary>
	/// State of the first-deposit or next-deposit part of the deposit bonus editor: whether the
	/// user changed it and whether it holds player-specific settings, with the minimum deposit and
	/// the bonus settings being edited.
	/// </summary>
	internal class DepositBonusSettingsBean : BonusSettingsBean
	{
		public decimal MinDepositAmount { get; set; }

		public bool IsChanged { get; set; }

		public bool IsSpecific { get; set; }
	}
}
