using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable
{
    /// <summary>
    /// Switches a game machine on or off, the opposite of its state; the machines list then
    /// reloads.
    /// </summary>
    internal class EnableGameMachineActionLogic
    {
        private readonly IServer server;

        public EnableGameMachineActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call(BLGameMachine machine)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_SLOT_MACHINE_ENABLED, server, new object[] { machine.Guid, !machine.Enabled, null }, typeof(BLGameMachine));
        }
    }
}
