/*
 * Same close action as CloseRemoteGameSessionAction, overriding only the permission name so it is
 * checked separately from the Server Explorer one.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class ClosePlayerRemoteGameSessionAction : CloseRemoteGameSessionAction
    {
        protected override string Permission
        {
           get
           {
               return "Close remote game session (Player Explorer)";
           }
        }
    }
}
