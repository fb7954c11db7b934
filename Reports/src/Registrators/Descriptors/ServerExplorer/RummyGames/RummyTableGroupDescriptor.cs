/*
 * Registers the Rummy table groups report. It loads BLRummyTableGroup rows through
 * GET_RUMMY_TABLE_GROUP_LIST, filtered by BLRummyTableGroupFilter and guarded by the "Rummy table
 * groups" permission name. Its row actions are edit/view, a separator, then enable and disable as
 * two separate actions. The default action type is the combined edit/view action.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class RummyTableGroupDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy table groups";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_RUMMY_TABLE_GROUP_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummyTableGroup);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRummyTableGroupFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Rummy table groups");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Four entries: one ActionSeparator divides the edit/view action from the
                // enable/disable pair. Class names are used exactly as declared elsewhere,
                // including the "Rumy" spelling.
                return new ITreeConfigActionItem[]
                {
                    new EditViewRummyTableGroupAction(),
                    new ActionSeparator(),
                    new EnableRumyTableGroupAction(),
                    new DisableRumyTableGroupAction()
                };
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // This is the first entry of ActionTree, so the default is always one of the
                // listed actions.
                return typeof(EditViewRummyTableGroupAction);
            }
        }
    }
}
