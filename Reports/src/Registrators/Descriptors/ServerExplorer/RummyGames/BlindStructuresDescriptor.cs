/*
 * Registers the Rummy levels structure report. It loads BLRummyLevelsStructure rows through
 * GET_BLIND_STRUCTURE_LIST. The filter is hidden via VisibleFilter and typed as BLEmptyFilter.
 * Access is tied to the "SM_OLD_FUNCTIONALITY" permission name, and the row actions are view and
 * edit, with no default action override.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    public class BlindStructuresDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Rummy levels structure";
            }
        }

        /// <summary>
        /// Hidden because the filter type below is BLEmptyFilter, so there is nothing for a user to
        /// set.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_BLIND_STRUCTURE_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRummyLevelsStructure);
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
                // The permission name is the literal "SM_OLD_FUNCTIONALITY", not a title-based
                // name. It is shared with the payout tables, sit'n'go and tournament history
                // descriptors in this folder.
                return new PermissionsInfo("SM_OLD_FUNCTIONALITY");
            }
        }

        #region [ ITreeConfigReportItem ]

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Two entries, view then edit, with no separator. The array is rebuilt on every
                // read.
                return new ITreeConfigActionItem[]
                           {
                               new ViewRummyLevelsStructureAction(),
                               new EditRummyLevelsStructureAction()
                           };
            }
        } 

        #endregion
    }
}
