/*
 * Supplies game lists for casino selectors and a coins collection selector attribute.
 * CasinoGamesService narrows the base service to the Casino meta type, and two subclasses filter
 * that list further by configured game options. MachineLobbyGamesMultiSelector is a games filter
 * backed by the machine lobby service, created from selector parameters.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using System.Linq;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    class CasinoGamesService : BaseGamesService
    {
        public CasinoGamesService(IServer server) : base(server) { }

        protected override GameMetaType[] GameMetaTypes => [GameMetaType.Casino];
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class CoinsSelectorAttribute : CollectionSelectorAttribute
    {
        /// <summary>
        /// Binds the selector to the collection named by GameMachineConsts.COINS, with no other
        /// arguments.
        /// </summary>
        public CoinsSelectorAttribute() : base(GameMachineConsts.COINS) { }
    }
    
    class ZalvivexCasinoGamesService : CasinoGamesService
    {
        public ZalvivexCasinoGamesService(IServer server) : base(server) { }

        public override IEnumerable<BLBaseGame> GetGames()
        {
            var gamesConfigOptions = Constants.GamesConfigOptions;
            // A game passes only if its options include MachineLobby and exclude GoldJackpot, so a
            // game carrying both options is dropped here but kept by
            // MachineLobbyCasinoGamesService.
            return base.GetGames()
                .Where(game => game.Options.Contains(gamesConfigOptions.MachineLobby) && !game.Options.Contains(gamesConfigOptions.GoldJackpot));
        }
    }

    class MachineLobbyCasinoGamesService : CasinoGamesService
    {
        public MachineLobbyCasinoGamesService(IServer server) : base(server) { }

        public override IEnumerable<BLBaseGame> GetGames()
        {
            var gamesConfigOptions = Constants.GamesConfigOptions;
            return base.GetGames()
                .Where(game => game.Options.Contains(gamesConfigOptions.MachineLobby));
        }
    }

    class MachineLobbyGamesMultiSelector : GamesFilter
    {
        /// <summary>
        /// Parameterless constructor used only by Create below.
        /// </summary>
        private MachineLobbyGamesMultiSelector() { }

        public MachineLobbyGamesMultiSelector(SelectorParameters parameters) 
            : base(new MachineLobbyCasinoGamesService(parameters.Server), parameters.Server) { }

        /// <summary>
        /// Create builds the new instance through the private constructor, so it does not go
        /// through the service-taking constructor.
        /// </summary>
        protected override BaseGameFilter<string> Create() => new MachineLobbyGamesMultiSelector();
    }
}
