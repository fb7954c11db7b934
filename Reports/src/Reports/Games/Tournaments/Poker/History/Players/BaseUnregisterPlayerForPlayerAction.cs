using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Unregisters the player of the selected history rows from their runs, once the admin has
    /// confirmed; only a player still registered in a run not over can be unregistered.
    /// </summary>
    internal abstract class BaseUnregisterPlayerForPlayerAction<T> : SimpleReportAction<T>
        where T : BLBase, IUnregisterPlayerForPlayer
    {
        /// <summary>
        /// The kind of run, as the captions and questions name it (e.g. "windfall").
        /// </summary>
        protected string tourneyTypeName;

        public override string GetCaption()
        {
            return "Unregister player from " + tourneyTypeName;
        }

        protected override IReadOnlyList<T> GetExecutableObjects(IEnumerable<T> objects, IServer server)
        {
            BLBaseGUID registered = SessionDataCache.Instance[server].Constants.TournamentPlayerStatus.Registered;
            return objects.Where(row => !row.IsSessionClosed && Equals(row.TournamentPlayerStatus?.Selected, registered)).ToList();
        }

        protected override string GetSingleMessage(T singleObject)
        {
            return $"Unregister player {singleObject.PlayerLogin} from {tourneyTypeName} {singleObject.EnvironmentName}?";
        }

        protected override string GetMultiMessage(IReadOnlyList<T> objects)
        {
            return $"Unregister the players from {objects.Count} {tourneyTypeName}s?";
        }

        protected override void Execute(IReadOnlyList<T> objects, IServer server)
        {
            SimplifiedServiceCall.AsyncCall(MethodIdCM.UNREGISTER_TOURNAMENT_PLAYERS_FROM_HISTORY, server,
                new object[] { TLConverter.PrepareGUIDArray(objects.Select(row => row.TournamentPlayerId).ToList()) }, typeof(T));
        }
    }
}
