using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// The bad beat jackpots that a table group of a game can take part in: the active ones of
    /// that game's kind of poker, in the game's currency.
    /// </summary>
    internal class JackpotService
    {
        private readonly IServer server;
        private readonly BLGamesConfig gamesConfig;
        private readonly BLJackpotStatus jackpotStatus;
        private readonly BLJackpotType jackpotType;

        public JackpotService(IServer server, BLGamesConfig gamesConfig, BLJackpotStatus jackpotStatus, BLJackpotType jackpotType)
        {
            this.server = server;
            this.gamesConfig = gamesConfig;
            this.jackpotStatus = jackpotStatus;
            this.jackpotType = jackpotType;
        }

        /// <summary>
        /// The jackpots' names by id; none for a game the games config does not hold or when the
        /// call fails.
        /// </summary>
        public async Task<IReadOnlyDictionary<BLBaseGUID, string>> GetBadBeatJackpots(string gameName)
        {
            var jackpots = new Dictionary<BLBaseGUID, string>();
            if (gameName == null || !gamesConfig.GamesDictionary.TryGetValue(gameName, out BLBaseGame game))
            {
                return jackpots;
            }

            var filter = new TJackpotsListFilter
            {
                jackpotTypes = TLConverter.PrepareGUIDArray(jackpotType.BadBeat),
                statuses = TLConverter.PrepareGUIDArray(jackpotStatus.Active),
                bbjGameTypes = TLConverter.PrepareGUIDArray((game as BLPokerGame)?.GameType),
                wallets = TLConverter.PrepareGUIDArray(game.Wallet)
            };
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_JACKPOTS_LIST, server, new object[] { filter }, typeof(TJackpot));
            if (result.IsLoaded)
            {
                foreach (TJackpot jackpot in result.Objects.OfType<TJackpot>())
                {
                    jackpots[TLConverterBase.GetBaseGUID(jackpot.guid)] = jackpot.name;
                }
            }

            return jackpots;
        }
    }
}
