/*
 * One action class serves both directions. Enabled is the value sent to the server, true here and
 * false in the subclass. It also chooses the caption and decides when the action is offered.
 * Execute sends the ids of all selected rooms in a single SET_GAME_ROOM_ENABLED call.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// Enables the selected rooms; offered while one of them is disabled.
    /// </summary>
    internal class EnableGameRoomAction : MultiSelectionReportAction
    {
        protected virtual bool Enabled => true;

        public override string GetCaption()
        {
            return Enabled ? "Enable game room" : "Disable game room";
        }

        protected override string Permission => "Enable/Disable casino game room";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The action is offered when at least one selected room differs from the target state.
            // For example, enabling two rooms when one is already active still sends both ids.
            return selectedObjects.Cast<BLGameRoom>().Any(room => room.Active != Enabled);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var ids = TLConverter.PrepareGUIDArray(selectedObjects);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_GAME_ROOM_ENABLED, server, new object[] { ids, Enabled }, typeof(BLGameRoom));
        }
    }

    /// <summary>
    /// Disables the selected rooms; offered while one of them is enabled.
    /// </summary>
    internal class DisableGameRoomAction : EnableGameRoomAction
    {
        protected override bool Enabled => false;
    }
}
