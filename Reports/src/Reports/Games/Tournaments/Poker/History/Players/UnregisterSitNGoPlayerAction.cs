/*
 * A report action that unregisters the selected sit'n'go players. The base action decides who can
 * run it through the permission name. GetExecutableObjects narrows the selection to players who
 * can still be unregistered. The message methods give the confirmation text for one player or
 * many, and Execute sends all the chosen entity ids in a single server call.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Unregisters the selected players from the explorer's run, once the admin has confirmed; only
    /// a player still registered in a run not over can be unregistered.
    /// </summary>
    internal class UnregisterSitNGoPlayerAction : SimpleReportAction<BLBaseTournamentPlayers>
    {
        protected override string Permission => "Unregister player from sit'n'go (Sit'n'go Explorer)";

        public override string GetCaption()
        {
            return "Unregister player";
        }

        /// <summary>
        /// Players whose session is closed, or whose status is not Registered, are left out and are
        /// never sent.
        /// </summary>
        protected override IReadOnlyList<BLBaseTournamentPlayers> GetExecutableObjects(IEnumerable<BLBaseTournamentPlayers> objects, IServer server)
        {
            return objects.Where(player => !player.IsSessionClosed && player.StatusType == TournamentPlayerStatus.Registered).ToList();
        }

        protected override string GetSingleMessage(BLBaseTournamentPlayers singleObject)
        {
            return $"Unregister player {singleObject.PlayerLogin} from {singleObject.EnvironmentName}?";
        }

        protected override string GetMultiMessage(IReadOnlyList<BLBaseTournamentPlayers> objects)
        {
            // The run name is taken from the first player, which assumes the list holds at least
            // one player and that all players belong to that run.
            return $"Unregister {objects.Count} players from {objects[0].EnvironmentName}?";
        }

        protected override void Execute(IReadOnlyList<BLBaseTournamentPlayers> objects, IServer server)
        {
            // All the players go in one call as a single GUID array built from their entity ids.
            // BLBaseTournamentPlayers is passed as the type for the reply.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.UNREGISTER_TOURNAMENT_PLAYERS_FROM_LIST, server,
                new object[] { TLConverter.PrepareGUIDArray(objects.Select(player => player.EntityId).ToList()) }, typeof(BLBaseTournamentPlayers));
        }
    }
}
