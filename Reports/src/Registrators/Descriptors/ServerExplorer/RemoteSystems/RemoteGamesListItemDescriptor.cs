/*
 * Registers the remote games list report: the "Remote games" title, the GET_REMOTE_GAMES_LIST
 * method id, BLRemoteGamesListItem rows filtered by BLRemoteGamesFilter, and the "Remote games
 * list" permission entry. The row actions hold a single enable/disable action, and the default
 * action is OpenObjectAction.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    public class RemoteGamesListItemDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Remote games";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_REMOTE_GAMES_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLRemoteGamesListItem);
            }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLRemoteGamesFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Unlike the other remote-systems descriptors, this permission name has no
                // "(Server Explorer)" suffix.
                return new PermissionsInfo("Remote games list");
            }
        }

        public override Type DefaultActionType
        {
            get { return typeof(OpenObjectAction); }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // This is a one-entry array built anew per read. The same action type is used for
                // both enabling and disabling.
                return new ITreeConfigActionItem[]
                {
                    new EnableDisableRemoteGameAction()
                };
            }
        }
    }
}
