/*
 * Registers the Rummy tables history report. It loads BLRummyTable rows through
 * GET_RUMMY_TABLE_HISTORY, filtered by BLRummyTableFilter. It nests RummyHandDescriptor as its
 * only child report; that descriptor's SetParentRows turns the first parent table row's Guid into
 * its TableId filter. The row actions are viewing the table's detailed hand history, which is also
 * the default action, and closing the table.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class RummyTableDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy tables history"; 
            }
        }

        /// <summary>
        /// The default is the table-level hand history action, the first entry of ActionTree below.
        /// It is a different type from RummyHandDescriptor's per-hand action.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistoryForRummyTableAction); }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_RUMMY_TABLE_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummyTable);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLRummyTableFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Rummy tables history (Server Explorer)");
            }
        }

        #region [ ITreeConfigReportItem ]

        /// <summary>
        /// A single child, RummyHandDescriptor, created anew on each read. Its SetParentRows
        /// expects the parent rows to carry table Guids, which the BLRummyTable rows of this report
        /// supply as BLBase items.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                 {
                   new RummyHandDescriptor()
                 };
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // View comes first, then close, with no separator between them. The array is built
                // per read.
                return new ITreeConfigActionItem[]
                           {
                               new ViewDetailedHandHistoryForRummyTableAction(),
                               new CloseRummyTableAction()
                           };
            }
        }

        #endregion
    }
}
