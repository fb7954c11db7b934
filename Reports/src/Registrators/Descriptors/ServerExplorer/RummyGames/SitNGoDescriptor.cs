/*
 * Registers the Rummy sit'n'go settings report. It loads BLRummySitNGo rows through
 * GET_POKER_TOURNAMENT_SETTINGS, filtered by BLRummySitNGoFilter and guarded by the
 * "SM_OLD_FUNCTIONALITY" permission name. Its row actions are view and edit of a sit'n'go. No
 * default action override exists here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class SitNGoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy sit'n'go";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                // The loading id is the tournament settings id named for poker, while the row and
                // filter types are the Rummy sit'n'go pair below.
                return MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummySitNGo);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRummySitNGoFilter); }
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
                // The array is built anew on each read, with view then edit as its two action
                // entries.
                return new ITreeConfigActionItem[]
                           {
                               new ViewRummySitNGoAction(),
                               new EditRummySitNGoAction(),
                               new ActionSeparator(),
                               
                           };
            }
        } 

        #endregion
    }
}
