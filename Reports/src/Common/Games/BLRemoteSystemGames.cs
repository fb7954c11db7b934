/*
 * Wraps one remote system's transport data as its name plus its games keyed by each game's Guid; a
 * null game array gives an empty table.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    /// <summary>
    /// The games of one remote system, by game id.
    /// </summary>
    public class BLRemoteSystemGames
    {
        public BLRemoteSystemGames(TRemoteSystemGames remoteSystem)
        {
            Name = remoteSystem.name;
            foreach (TRemoteGame game in remoteSystem.games ?? new TRemoteGame[0])
            {
                var blGame = new BLRemoteGame(game);
                // Uses the indexer rather than Add, so when two games share a Guid only the later
                // one is kept.
                Games[blGame.Guid] = blGame;
            }
        }

        public string Name { get; }

        public IDictionary<BLBaseGUID, BLRemoteGame> Games { get; } = new Dictionary<BLBaseGUID, BLRemoteGame>();
    }
}
