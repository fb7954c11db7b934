/*
 * Registers the Rummy tournaments history report. It loads BLRummyTournamentHistory rows through
 * GET_POKER_TOURNAMENTS_HISTORY, filtered by BLRummyTournamentHistoryFilter and guarded by the
 * "SM_OLD_FUNCTIONALITY" permission name. Its actions mirror SitNGoHistoryDescriptor: cancel, a
 * separator, then the detailed tournament hand history view. There is no default action override.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class TournamentHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy tournaments history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                // SitNGoHistoryDescriptor uses this same id. Here the BLRummyTournamentHistory row
                // type and its filter go with it instead of the sit'n'go history types.
                return MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummyTournamentHistory);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRummyTournamentHistoryFilter); }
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
                // This is the same cancel action type as in the sit'n'go history report,
                // constructed with tournament wording instead. The hand history view type is
                // shared too, and the array is rebuilt per read.
                return new ITreeConfigActionItem[]
                           {
                                new CancelTournamentAction("Cancel Rummy tournament", "Cancel tournament"),
                                new ActionSeparator(),
                                new ViewDetailedTournamentHandHistoryForRummyAction()
                           };
            }
        }

        #endregion
    }
}
