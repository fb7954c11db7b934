/*
 * Resets a room through its machines. Execute only opens the confirmation form, whose OnReset
 * callback starts ResetMachines. ResetMachines asks for the room's slot machine list and sends one
 * reset call per machine.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// Resets every game machine of the selected room, once the user confirms: the room's
    /// machines are listed and each one is reset.
    /// </summary>
    internal class ResetGameRoomAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reset game room";
        }

        protected override string Permission => "Reset casino game room";

        protected override void Execute(BLBase selectedObject)
        {
            var room = (BLGameRoom)selectedObject;
            var form = new ResetGameMachineForm
            {
                Text = GetCaption(),
                WarningText = "All game machines of the room \"" + room.Name + "\" will be reset."
            };
            form.OnReset = () => ResetMachines(room);
            form.Show();
        }

        /// <summary>
        /// Because this is async void, the caller does not wait for it, and an exception thrown
        /// after the await cannot be caught by the caller.
        /// </summary>
        private static async void ResetMachines(BLGameRoom room)
        {
            var filter = new TSlotMachineListFilter { roomGuids = new[] { TLConverter.PrepareGuid(room.Guid) } };
            AsyncCallEventArgs machines = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_SLOT_MACHINE_LIST, room.Server, new object[] { filter }, null);
            if (!machines.IsLoaded)
                return;
            // Only TSlotMachine objects are reset, and each reset call is started without waiting
            // for the one before it.
            foreach (TSlotMachine machine in machines.Objects.OfType<TSlotMachine>())
                SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_SLOT_MACHINE, room.Server, new object[] { machine.guid }, typeof(BLGameRoom));
        }
    }
}
