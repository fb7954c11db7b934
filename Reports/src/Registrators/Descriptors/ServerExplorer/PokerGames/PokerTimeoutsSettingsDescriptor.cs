/*
 * Sets up the poker timeouts settings as a single card, with an edit action that is also the
 * default. BLEmptyFilter is the filter type and VisibleFilter is false, as in the quick seats
 * report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The server's one record of poker timeouts and delays, shown as a card and edited from here.
	/// </summary>
	public class PokerTimeoutsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Timeouts";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TIMEOUTS_SETTINGS;
		public override Type TargetObjectType => typeof(BLPokerTimeoutsSettings);
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker timeouts settings (Server Explorer)");
		public override bool VisibleFilter => false;
		/// <summary>
		/// Among these descriptors, only this one overrides IsShowAsCard; the others keep the base
		/// value.
		/// </summary>
		public override bool IsShowAsCard => true;

		/// <summary>
		/// EditPokerTimeoutsSettingsAction is the only action and also the default one.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new EditPokerTimeoutsSettingsAction() };

		public override Type DefaultActionType => typeof(EditPokerTimeoutsSettingsAction);
	}
}
