/*
 * Registers the remote systems list report. It loads BLRemoteSystem rows through
 * GET_REMOTE_SYSTEMS. It declares BLEmptyFilter as its filter type and hides the filter by
 * returning false from VisibleFilter. Its single row action, EditRemoteSystemAction, is also
 * returned as the default action type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    public class RemoteSystemDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Remote systems";

            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_REMOTE_SYSTEMS;
            }
        }

        /// <summary>
        /// False here goes together with BLEmptyFilter below. The report has no filter criteria to
        /// show.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRemoteSystem);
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
                return new PermissionsInfo("Remote systems list");
            }
        }

        #region [ ITreeConfigReportItem ]

        /// <summary>
        /// This one-element array holds the only action for a remote system row. It is built new on
        /// each read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new EditRemoteSystemAction()
                };
            }
        }

        /// <summary>
        /// This matches the type of the single entry in ActionTree, so the default action is also
        /// listed among the row actions.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof(EditRemoteSystemAction);
            }
        }

        #endregion
    }
}
