using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The money paid back to the player, filtered by period, status, payment system and ids; a
	/// row's payment means open from it.
	/// </summary>
	public class PlayerCreditBacksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Credit backs";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_WITHDRAWALS;
		public override Type TargetObjectType => typeof(BLPlayerCreditBacks);
		public override Type FilterReportType => typeof(BLPlayerCreditBacksFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player credit backs (Player Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPaymentMeansPlayerAction() };
	}
}
