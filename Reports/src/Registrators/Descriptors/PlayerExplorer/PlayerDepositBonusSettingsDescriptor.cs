using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's deposit bonus settings per payment system and currency, which the edit action
	/// opens in the deposit bonus editor for the player.
	/// </summary>
	public class PlayerDepositBonusSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Deposit bonus settings";
		public override MethodId LoadingMethodId => MethodIdCM.GET_DEPOSIT_BONUS_SETTINGS;
		public override Type TargetObjectType => typeof(BLPlayerDepositBonusSetting);
		public override Type FilterReportType => typeof(BLPlayerSummaryInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player deposit bonus settings (Player Explorer)");
		public override bool VisibleFilter => false;

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new DepositBonusSettingsForPlayerAction() };
	}
}
