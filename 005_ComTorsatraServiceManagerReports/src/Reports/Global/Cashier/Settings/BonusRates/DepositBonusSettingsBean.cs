namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates
{
	/// <summary>
	/// State of the first-deposit or next-deposit part of the deposit bonus editor: whether the
	/// user changed it and whether it holds player-specific settings.
	/// </summary>
	internal class DepositBonusSettingsBean
	{
		public bool IsChanged { get; set; }

		public bool IsSpecific { get; set; }
	}
}
