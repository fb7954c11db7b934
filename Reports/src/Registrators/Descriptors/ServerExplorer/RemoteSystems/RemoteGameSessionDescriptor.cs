/*
 * Registers the remote game sessions report: the title, the GET_REMOTE_GAME_SESSIONS method id,
 * BLRemoteGameSession rows filtered by BLRemoteGameSessionFilter, and a permission entry. It also
 * lists the two actions offered on a session row and names OpenObjectAction as the default action
 * type.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    public class RemoteGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Remote games sessions";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_REMOTE_GAME_SESSIONS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRemoteGameSession);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRemoteGameSessionFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Remote games sessions (Server Explorer)");
            }
        }

        /// <summary>
        /// OpenObjectAction is the default even though it is not one of the entries in ActionTree
        /// below.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(OpenObjectAction); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new two-element array is created on each read, so a change a caller makes to
                // one returned list does not carry into the next read. The close action comes
                // first, then view history.
                return new ITreeConfigActionItem[]
                {
                    new CloseRemoteGameSessionAction(),
                    new ViewRemoteGameSessionHistoryAction()
                };
            }
        }
    }
}
