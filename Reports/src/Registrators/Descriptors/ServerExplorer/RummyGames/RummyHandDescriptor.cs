/*
 * Registers the Rummy hands history report. It loads BLRummyHand rows through
 * GET_RUMMY_HANDS_HISTORY, with BLRummyHandFilter as the filter and a single view-detailed-history
 * action that is also the default. RummyTableDescriptor lists this descriptor as its child report.
 * SetParentRows narrows the hand filter to one table by copying the first parent row's Guid into
 * the filter's TableId.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class RummyHandDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy hands history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_RUMMY_HANDS_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummyHand);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRummyHandFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Rummy hands history (Server Explorer)");
            }
        }

        /// <summary>
        /// The default action type matches the only entry in ActionTree, so the default is always a
        /// listed action.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(ViewDetailedHandHistoryForRummyAction); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                  new ViewDetailedHandHistoryForRummyAction()
                };
            }
        }

        /// <summary>
        /// The hands of the table selected in the tables history.
        /// </summary>
        public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
        {
            // With no parent rows the filter is left unchanged. Otherwise only the first row
            // counts: with three tables selected, TableId becomes parentRows[0].Guid and the other
            // two are ignored. The cast throws if filter is not a BLRummyHandFilter, and a null
            // parentRows throws on Count.
            if (parentRows.Count > 0)
                ((BLRummyHandFilter)filter).TableId = parentRows[0].Guid;
        }
    }
}
