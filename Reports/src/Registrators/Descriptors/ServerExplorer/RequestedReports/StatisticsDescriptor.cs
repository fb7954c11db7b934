/*
 * Registers the statistics report. It loads BLStatisticsReport rows through
 * LIST_PLAYER_STATISTICS, filtered by BLStatisticsReportFilter and guarded by the "Statistics
 * (Server Explorer)" permission. Its action tree offers export, stop, resume and delete, each
 * separated from the next. No DefaultActionType override exists here, unlike its sibling
 * RequestedReportsDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
    public class StatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Statistics"; }
        }

        public override MethodId LoadingMethodId
        {
            // This descriptor's method id is LIST_PLAYER_STATISTICS, while its row and filter
            // types are the BLStatisticsReport pair.
            get { return MethodIdCM.LIST_PLAYER_STATISTICS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLStatisticsReport); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLStatisticsReportFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Statistics (Server Explorer)");
            }
        }


        #region [ ITreeConfigReportItem ]

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // There are seven entries: four actions with an ActionSeparator between each
                // neighbouring pair. Stop and resume are kept as separate entries rather than one
                // toggle. A new array is built per read.
                return new ITreeConfigActionItem[]
                    {
                        new ExportDataAction(),
                        new ActionSeparator(),
                        new StopStatisticsAction(),
                        new ActionSeparator(),
                        new ResumeStatisticsAction(),
                        new ActionSeparator(),
                        new DeleteStatisticsAction()
                    };
            }
        }

        #endregion
    }
}
