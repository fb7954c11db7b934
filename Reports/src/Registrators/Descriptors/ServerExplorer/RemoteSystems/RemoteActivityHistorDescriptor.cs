/*
 * Registers the remote activity history report with the report framework. Each override returns a
 * constant or a fresh object: the display title, the MethodIdCM id that loads the rows,
 * BLRemoteActivityHistory as the row type, BLRemoteActivityHistoryFilter as the filter type, and
 * the permission entry. No actions or default action are overridden, so whatever the
 * ReportDescriptor base supplies for those applies here.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    public class RemoteActivityHistorDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Transfers & activities history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRemoteActivityHistory);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRemoteActivityHistoryFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // A new PermissionsInfo is built on every read. Its name adds the "(Server
                // Explorer)" suffix, so it does not equal Title.
                return new PermissionsInfo("Transfers & activities history (Server Explorer)");
            }
        }
    }
}
