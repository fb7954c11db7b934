/*
 * Base for single-selection game machine actions: an action is available only when the selected
 * machine's game does not have the GoldJackpot option in its configuration.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    abstract class GameMachineActionBase : SingleSelectionAction
    {
        protected override bool CheckState( BLBase selectedObject )
        {
            var machine = ( BLGameMachine )selectedObject;
            var sessionData = SessionDataCache.Instance[ machine.Server];
            // The dictionary indexer throws when the machine's game name is not in the session's
            // casino games config.
            var game = sessionData.GamesConfig.CasinoGamesDictionary[ machine.GameName ];
            var ids = sessionData.Constants.GamesConfigOptions;

            return !game.Options.Contains( ids.GoldJackpot );
        }
    }
}
