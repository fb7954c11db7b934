/*
 * Offers an "Allow chat" action on one selected player row, enabled only while that player's chat
 * is off and UserHelper reports the player as enabled. Running it passes the row's GUID and server
 * to AllowPlayerChatActionLogic, which asks the user to confirm and then sends a
 * SET_PLAYER_CHAT_ALLOWED call. The logic takes a collection and an allow flag, so the same path
 * can grant or withdraw chat for several players.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    class AllowPlayerChatAction : SingleSelectionAction
    {
        public override String GetCaption()
        {
            return "Allow chat";
        }

        protected override String Permission
        {
            get
            {
                return "Allow Chat (Player Explorer)";
            }
        }

        protected override Boolean CheckState(BLBase selectedObject)
        {
            // The cast assumes every selection here is a BLPlayerSummaryInfo; any other BLBase
            // subtype throws InvalidCastException.
            BLPlayerSummaryInfo playerSummaryInfo = (BLPlayerSummaryInfo)selectedObject;

            return !playerSummaryInfo.ChatAllowed && UserHelper.IsPlayerEnabled(playerSummaryInfo);
        }

        protected override void Execute(BLBase selectedObject)
        {
            AllowPlayerChatActionLogic logic = new AllowPlayerChatActionLogic();
            // The flag is always true, so this action only grants chat; the single GUID is wrapped
            // in an array because the logic works on collections.
            logic.Call(new BLGUID[] { selectedObject.Guid }, true, selectedObject.Server);
        }
    }

    class AllowPlayerChatActionLogic
    {
        public void Call(ICollection<BLBaseGUID> playerIds, Boolean allow, IServer server)
        {
            // Only an explicit No cancels; any other dialog result goes on to send the request.
            if (Helpers.MessageHelper.ShowQuestionMessage(
                String.Format(Properties.Resources.DO_YOU_WANT_FOR_SELECTED_PLAYERS,
                    allow ? Properties.Resources.ALLOW_CHAT : Properties.Resources.DISALLOW_CHAT)) == DialogResult.No)
            {
                return;
            }

            // The arguments are positional: the allow flag first, then the converted GUID array.
            CommManagers.CasinoServiceMethodCall request = new CommManagers.CasinoServiceMethodCall(
                CommManagers.MethodIdCM.SET_PLAYER_CHAT_ALLOWED, new Object[]
            {
                allow,
                ServiceManager.Reports.Common.TLConverter.PrepareGUIDArray(playerIds),
            }, server);

            // Started asynchronously, so Call returns before the server answers and checks no
            // result.
            request.StartAsync();
        }
    }
}
