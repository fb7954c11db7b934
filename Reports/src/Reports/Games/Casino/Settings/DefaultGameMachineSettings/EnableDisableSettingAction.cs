using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// Switches the selected default machine setting on or off, the opposite of its state, by
    /// sending the setting back with the new state.
    /// </summary>
    class EnableDisableSettingAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Enable/Disable";
        }

        protected override string Permission => "Enable/Disable default casino game machine setting";

        protected override void Execute( BLBase selectedObject )
        {
            var setting = ( BLGameMachineSettings )selectedObject;
            var transport = ( TSlotMachineSettings )setting.GetTransport();
            transport.active = !setting.Enabled;
            SimplifiedServiceCall.AsyncCall( MethodIdCM.SET_SLOT_MACHINE_SETTINGS, setting.Server, new object[] { transport }, typeof( BLGameMachineSettings ) );
        }
    }
}
