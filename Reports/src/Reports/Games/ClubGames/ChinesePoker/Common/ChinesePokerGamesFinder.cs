/*
 * Adds nothing to PokerGamesFinder except that it can only be built with a
 * ChinesePokerGamesService, which covers the Chinese poker meta type, together with the wallet
 * attributes and the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    /// <summary>
    /// Finds the Chinese poker games of a wallet.
    /// </summary>
    internal class ChinesePokerGamesFinder : PokerGamesFinder
    {
        public ChinesePokerGamesFinder(ChinesePokerGamesService gamesService, WalletAttributes walletAttributes, IServer server)
            : base(gamesService, walletAttributes, server)
        {
        }
    }
}
