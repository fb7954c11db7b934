using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common
{
    /// <summary>
    /// The games a tournament can be played with: those of the meta types of its family.
    /// </summary>
    internal abstract class BaseTournamentGamesService : BaseGamesService
    {
        protected BaseTournamentGamesService(IServer server)
            : base(server)
        {
        }

        public IDictionary<string, BLBaseGame> GetAllGamesDictionary()
        {
            return GetGames().ToDictionary(game => game.Name);
        }
    }
}
