/*
 * Registers the requested reports list. It loads BLRequestedReport rows through
 * GET_REQUESTED_REPORTS, filtered by BLRequestedReportsFilter and guarded by a permission of the
 * same name as the title. Its action tree groups the row actions with separators: two downloads,
 * then view details, then cancel, then delete. View details is set as the default action type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
    public class RequestedReportsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Requested reports list"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_REQUESTED_REPORTS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLRequestedReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRequestedReportsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Requested reports list");
            }
        }


        #region [ ITreeConfigReportItem ]

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // There are eight entries: five actions and three ActionSeparator items. The
                // separators sit between the download pair, details, cancel and delete, so delete
                // stays apart from the others. A new array is built per read.
                return new ITreeConfigActionItem[]
                    {
                        new DownloadAsCsvRequestedReportAction(),
                        new DownloadXlsRequestedReportAction(),
                        new ActionSeparator(),
                        new ViewRequestDetailsAction(),
                        new ActionSeparator(),
                        new CancelRequestedAction(),
                        new ActionSeparator(),
                        new DeleteRequestedReportAction()
                    };
            }
        }

        /// <summary>
        /// ViewRequestDetailsAction is also the fourth entry of ActionTree above, so the default
        /// action is one of the listed row actions.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(ViewRequestDetailsAction); }
        }

        #endregion
    }
}
