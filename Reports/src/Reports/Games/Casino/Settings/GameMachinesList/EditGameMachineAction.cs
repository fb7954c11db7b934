/*
 * Edit action for the selected game machine, split on the DANISH_SLOT feature like the create
 * action. With the feature, the machine is passed to GameMachineActionLogic. Without it, the
 * wizard data is fetched from the server by the machine's GUID and shown in the slot machine
 * wizard.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Settings.Availability;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    class EditGameMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Edit game machine";
        }

        protected override string Permission
        {
            get { return "Edit casino game machine"; }
        }

        protected override void Execute( BLBase selectedObject )
        {
            var server = selectedObject.Server;

            // The selected object must be a BLGameMachine, or the cast throws.
            var machine = ( BLGameMachine ) selectedObject;

            if ( FeatureManager.Instance.HasFeature( FeatureKeys.DANISH_SLOT, server ) )
            {
                // Produces a caption such as Edit game machine "Slot 7", quoting the machine's
                // name.
                var caption = String.Format( "{0} \"{1}\"", GetCaption(), machine.MachineName );
                new GameMachineActionLogic( machine, caption ).Call();
            }
            else
            {
                RoomsStorage.Instance.UpdateRoomsList( server );

                // Call must complete before ReturnedObjects is read. The first returned object is
                // cast to BLSlotMachineWizard and shown in edit mode with the machine's current
                // enabled state.
                var methodCall = new CasinoServiceMethodCall( MethodIdCM.GET_SLOT_MACHINE_WIZARD_DATA, new object[] { machine.Guid }, server );
                methodCall.Call();
                SlotMachineWizardHelper.ShowSlotGameMachineWizard((BLSlotMachineWizard)methodCall.ReturnedObjects[0], GetCaption(), true, machine.Enabled);
            }
        }
    }
}
