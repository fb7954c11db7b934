/*
 * Opens the admin page of the selected Jokerslot subgame in a browser. It uses the same session
 * check and redirect URL scheme as the demo preview, but with a different target.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    /// <summary>
    /// Represents action for preview jokerslot game page
    /// </summary>
    internal class PreviewJokerslotSubgamePageAction : SingleSelectionAction
    {
        /// <summary>
        /// Get action caption
        /// </summary>
        public override string GetCaption()
        {
            return "Preview game page";
        }

        protected override string Permission
        {
            get { return "Preview Jokerslot game page"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Server and subgame both come from the one selected object, so the link always points
            // at the server that owns the subgame.
            ServerConnect server = (ServerConnect)selectedObject.Server;
            server.SessionCheck();

            BLJokerslotSubgame subgame = (BLJokerslotSubgame)selectedObject;

            // This differs from the demo preview only in its redirect target,
            // "jokerslotadmingamepage", and in passing the subgame Guid as "id" rather than
            // "table".
            SystemHelpers.OpenUrl(server.Url + string.Format("/redirect?to=jokerslotadmingamepage&id={0}&adminsessionId={1}", subgame.Guid.ToLongString(), server.SessionGUID));
        }
    }
}
