/*
 * Registers the Rummy sit'n'go history report. It loads BLRummySitNGoHistory rows through
 * GET_POKER_TOURNAMENTS_HISTORY, filtered by BLRummySitNGoHistoryFilter and guarded by the
 * "SM_OLD_FUNCTIONALITY" permission name. Its actions are a cancel action, a separator, then the
 * detailed tournament hand history view. No default action is overridden.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class SitNGoHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy sit'n'go history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                // TournamentHistoryDescriptor returns this same method id. The two descriptors
                // differ in their row type, filter type and the strings given to the cancel
                // action.
                return MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummySitNGoHistory);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRummySitNGoHistoryFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("SM_OLD_FUNCTIONALITY");
            }
        }

        #region [ ITreeConfigReportItem ]

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // CancelTournamentAction is shared with TournamentHistoryDescriptor and configured
                // by its two constructor strings, here the sit'n'go wording. The separator keeps
                // cancel apart from the hand history view.
                return new ITreeConfigActionItem[]
                           {
                                new CancelTournamentAction("Cancel Rummy sit'n'go", "Cancel sit'n'go"),
                                new ActionSeparator(),
                                new ViewDetailedTournamentHandHistoryForRummyAction()
                           };
            }
        }

        #endregion
    }
}
