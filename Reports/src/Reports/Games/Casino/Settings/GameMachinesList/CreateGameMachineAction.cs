/*
 * Tree action that opens the creation UI for a casino game machine. The DANISH_SLOT feature on the
 * server decides which path is taken: the game machine action logic, or the room-based slot
 * machine wizard.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Settings.Availability;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    class CreateGameMachineAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create casino game machine";
        }

        protected override string Permission
        {
            get { return "Create casino game machine"; }
        }

        protected override void Execute( BizLogic.IServer server )
        {
            // With the feature, GameMachineActionLogic is built from the server and the caption.
            // Without it, the room list is refreshed first and a new, empty wizard is shown. Its
            // two false flags contrast with the edit action, which passes true and the machine's
            // enabled state.
            if ( FeatureManager.Instance.HasFeature( FeatureKeys.DANISH_SLOT, server ) )
            {
                new GameMachineActionLogic( server, GetCaption() ).Call();
            }
            else
            {            
                RoomsStorage.Instance.UpdateRoomsList( server );
                SlotMachineWizardHelper.ShowSlotGameMachineWizard( new BLSlotMachineWizard( server ), GetCaption(), false, false );
            }
        }
    }
}
