/*
 * Sets up the boost pool settings list for the server explorer tree. It gives a title, the method
 * id that loads its rows, the row and filter types, a permission name, and the actions offered on
 * a row. Every property is expression-bodied, so each read builds a new PermissionsInfo or action
 * array.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The boost poker pools, enabled and disabled from here.
	/// </summary>
	[Feature(FeatureKeys.BOOST_POKER)]
	public class PokerBoostPoolsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Boost pools";
		/// <summary>
		/// Loading uses GET_POKER_BOOST_POOLS_LIST, while the boost pools history uses
		/// GET_POKER_BOOST_POOLS_HISTORY.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_BOOST_POOLS_LIST;
		public override Type TargetObjectType => typeof(PokerBoostPoolsReport);
		public override Type FilterReportType => typeof(PokerBoostPoolsReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools (Server Explorer)");

		/// <summary>
		/// The separator splits open and clone from enable, disable and tag editing.
		/// DefaultActionType names the first entry, OpenBoostPoolAction.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenBoostPoolAction(), new ClonePokerBoostPoolAction(), new ActionSeparator(), new EnablePokerPoolAction(), new DisablePokerPoolAction(), new EditTagsAction() };

		public override Type DefaultActionType => typeof(OpenBoostPoolAction);
	}
}
