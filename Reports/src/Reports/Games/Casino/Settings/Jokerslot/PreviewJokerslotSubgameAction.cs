/*
 * Opens the selected Jokerslot subgame in the demo game view in a browser, signed in with the
 * current admin session.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    internal class PreviewJokerslotSubgameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Preview game";
        }

        protected override string Permission
        {
            get { return "Preview Jokerslot game"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            ServerConnect server = (ServerConnect)selectedObject.Server;
            // The session is checked before its GUID goes into the URL, so the link carries the
            // session that was just checked.
            server.SessionCheck();

            BLJokerslotSubgame subgame = (BLJokerslotSubgame)selectedObject;

            // The URL is the server's base URL plus a redirect path. Its target is "gamesdemo",
            // the table parameter is the subgame Guid in long-string form, and adminsessionId is
            // the session GUID.
            SystemHelpers.OpenUrl(server.Url + string.Format("/redirect?to=gamesdemo&table={0}&adminsessionId={1}", subgame.Guid.ToLongString(), server.SessionGUID));
        }
    }



}
