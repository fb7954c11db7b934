using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    /// <summary>
    /// Switches the selected game machine's test mode on or off, the opposite of its state.
    /// </summary>
    class TestModeAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Test mode on/off";
        }

        protected override string Permission => "Set casino game machine test mode";

        protected override void Execute(BLBase selectedObject)
        {
            var machine = (BLGameMachine)selectedObject;
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE_TEST_MODE, machine.Server, new object[] { machine.Guid, !machine.TestMode }, typeof(BLGameMachine));
        }
    }
}
