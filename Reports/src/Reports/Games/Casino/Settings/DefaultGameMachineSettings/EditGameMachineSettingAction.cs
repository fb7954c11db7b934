using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// Opens a copy of the selected default machine setting in the properties window and sends it
    /// when the admin saves; the row then shows the server's answer.
    /// </summary>
    class EditGameMachineSettingAction : SingleSelectionAction, ISaver
    {
        public override string GetCaption()
        {
            return "Edit default game machine setting";
        }

        protected override string Permission => "Edit default casino game machine setting";

        protected override void Execute( BLBase selectedObject )
        {
            var setting = ( BLGameMachineSettings )selectedObject;
            var copy = new BLGameMachineSettings( ( TSlotMachineSettings )setting.GetTransport(), setting.Server );
            ActionManager.Instance.SaveAction.RegisterSaver( copy, this );
            OpenObjectManager.Instance.OpenObject( copy, true );
        }

        public void Save( BLBase obj )
        {
            SimplifiedServiceCall.AsyncCall( MethodIdCM.SET_SLOT_MACHINE_SETTINGS, obj.Server, new[] { ( ( BLGameMachineSettings )obj ).GetTransport() }, typeof( BLGameMachineSettings ) );
        }
    }
}
