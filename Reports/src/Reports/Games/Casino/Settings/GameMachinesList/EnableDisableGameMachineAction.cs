/*
 * Action that toggles a game machine between enabled and disabled. Its availability check extends
 * the base rule with a room condition when the DANISH_SLOT feature is off, and execution is handed
 * to EnableGameMachineActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    class EnableDisableGameMachineAction : GameMachineActionBase
    {
        public override string GetCaption()
        {
            return "Enable/Disable";
        }

        protected override string Permission
        {
            get { return "Enable/Disable casino game machine"; }
        }

        /// <summary>
        /// The base check, which excludes gold jackpot games, runs first. After it passes, the
        /// action is always allowed with DANISH_SLOT; without that feature it is allowed only when
        /// the machine's room is active.
        /// </summary>
        protected override bool CheckState( BLBase selectedObject )
        {
            if ( !base.CheckState( selectedObject ) )
                return false;
            if ( FeatureManager.Instance.HasFeature( FeatureKeys.DANISH_SLOT, selectedObject.Server ) )
                return true;
            return ( ( BLGameMachine )selectedObject ).RoomActive;
        }

        protected override void Execute( BLBase selectedObject )
        {
            BLGameMachine machine = ( BLGameMachine ) selectedObject;
            // The logic object is created for the machine's server and receives the machine itself
            // in Call.
            new EnableGameMachineActionLogic( machine.Server ).Call( machine );
        }
    }
}
