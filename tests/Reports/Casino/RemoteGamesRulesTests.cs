/*
 * Builds a BLGamesConfig from a hand-made transport config holding two remote systems and three
 * games, then checks its lookups by system, by game id and by wallet. Ids are made from strings,
 * so the same string gives equal keys on the transport and business sides.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// Rules of the remote games the server's games config offers: grouped by remote system, found
    /// by id, and narrowed to the wallets that a filter names.
    /// </summary>
    public class RemoteGamesRulesTests
    {
        private static TGuid Id(string value) => new TGuid { value = value };

        private static BLBaseGUID Key(string value) => new BLBaseGUID(Id(value));

        /// <summary>
        /// Name and caption get the same text, so the captions checked below also match the names.
        /// </summary>
        private static TRemoteGame Game(string id, string caption, string wallet, bool casino) =>
            new TRemoteGame { guid = Id(id), name = caption, caption = caption, wallet = Id(wallet), casino = casino };

        [Fact]
        public void Remote_games_are_grouped_by_system_found_by_id_and_narrowed_to_the_chosen_wallets()
        {
            var config = new BLGamesConfig(new TGamesConfig
            {
                remoteSystemGames = new[]
                {
                    new TRemoteSystemGames { guid = Id("1"), name = "North", games = new[] { Game("21", "Reels", "10", true), Game("22", "Dice", "11", false) } },
                    new TRemoteSystemGames { guid = Id("2"), name = "South", games = new[] { Game("23", "Wheel", "10", true) } },
                }
            });

            // Systems come back in input order: North, then South.
            Assert.Equal(new[] { "North", "South" }, config.RemoteSystemGamesDictionary.Values.Select(system => system.Name));
            // Games from every system share one dictionary keyed by game id.
            BLRemoteGame dice = config.RemoteGamesDictionary[Key("22")];
            Assert.Equal("Dice", dice.Caption);
            Assert.False(dice.Casino);

            var euro = new[] { Key("10") };
            // Wallet 10 picks Reels from North and Wheel from South; the result is sorted because
            // dictionary order is not part of the rule.
            Assert.Equal(new[] { "Reels", "Wheel" }, config.GetRemoteGamesDictionary(euro).Values.Select(game => game.Caption).OrderBy(name => name));
            // The first argument limits the games to ids 22 and 23; 22 uses wallet 11, so only
            // Wheel remains for wallet 10.
            Assert.Equal(new[] { "Wheel" }, config.GetRemoteGamesDictionary(new[] { Key("22"), Key("23") }, euro).Values.Select(game => game.Caption));
            // An empty wallet list gives an empty result, not every game.
            Assert.Empty(config.GetRemoteGamesDictionary(new BLBaseGUID[0]));
        }
    }
}
