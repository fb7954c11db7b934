/*
 * Registers the Rummy payout tables report. It loads BLPayoutTablesListItem rows through
 * GET_POKER_PAYOUT_STRUCTURE_LIST. It shows no filter (VisibleFilter false, BLEmptyFilter) and is
 * guarded by the "SM_OLD_FUNCTIONALITY" permission name. Its ActionTree is an empty array, so the
 * descriptor lists zero row actions.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class PayoutTablesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy payout tables";
            }
        }

        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                // The method id here is the poker payout structure list id, while the row type
                // below is the payout tables list item.
                return MethodIdCM.GET_POKER_PAYOUT_STRUCTURE_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPayoutTablesListItem);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLEmptyFilter); }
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
                // Returns a zero-length array rather than null. Anything enumerating ActionTree
                // simply finds no items.
                return new ITreeConfigActionItem[]
                           {
                               
                           };
            }
        } 

        #endregion
    }
}
