/*
 * Resets a game machine chosen in a list. Execute casts the selection to a machine and opens a
 * confirmation form whose warning names the machine. The reset request is not sent here: it goes
 * from the form's OnReset callback, with the machine's Guid, to the machine's own server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// Resets the selected game machine once the user confirms.
    /// </summary>
    class ResetGameMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Reset game machine";
        }

        protected override string Permission => "Reset casino game machine";

        protected override void Execute(BLBase selectedObject)
        {
            var machine = (BLGameMachine)selectedObject;
            var form = new ResetGameMachineForm
            {
                Text = GetCaption(),
                WarningText = "The game machine \"" + machine.MachineName + "\" will be reset."
            };
            // The lambda captures machine, so the request uses the server and Guid of the machine
            // that was selected when the form opened.
            form.OnReset = () => SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_SLOT_MACHINE, machine.Server, new object[] { machine.Guid }, typeof(BLGameMachine));
            form.Show();
        }
    }
}
