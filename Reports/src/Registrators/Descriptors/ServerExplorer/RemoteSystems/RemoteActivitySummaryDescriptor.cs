/*
 * Registers the remote activity summary report, which aggregates what the history report lists
 * item by item. The overrides return the title, the GET_REMOTE_ACTIVITY_SUMMARY method id,
 * BLRemoteActivitySummary as the row type and BLRemoteActivitySummaryReportFilter as the filter
 * type. The filter type's name ends in "ReportFilter", unlike its sibling descriptors.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    public class RemoteActivitySummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Transfers & activities summary";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_REMOTE_ACTIVITY_SUMMARY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRemoteActivitySummary);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRemoteActivitySummaryReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name is built fresh on each read and carries a "(Server
                // Explorer)" suffix that Title lacks.
                return new PermissionsInfo("Transfers & activities summary (Server Explorer)");
            }
        }
    }
}
