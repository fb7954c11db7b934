using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// A row of a player's history from which the player can be unregistered from the run
    /// (BaseUnregisterPlayerForPlayerAction).
    /// </summary>
    internal interface IUnregisterPlayerForPlayer
    {
        /// <summary>
        /// The id of the player's entry in the run, which the server unregisters.
        /// </summary>
        BLBaseGUID TournamentPlayerId { get; }

        TypesSelector TournamentPlayerStatus { get; }

        bool IsSessionClosed { get; }

        string PlayerLogin { get; }

        /// <summary>
        /// The run's name.
        /// </summary>
        string EnvironmentName { get; }
    }
}
