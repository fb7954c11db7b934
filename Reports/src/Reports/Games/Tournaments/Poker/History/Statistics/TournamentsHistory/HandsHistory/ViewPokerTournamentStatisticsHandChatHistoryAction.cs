/*
 * Enables a chat-history action on tournament hand statistics rows. It is enabled only for general
 * wallets, and on execute it opens tournament chat history for the row's tournament, hand and
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
    internal class ViewPokerTournamentStatisticsHandChatHistoryAction : BaseViewPokerChatHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            PokerTournamentStatisticsHandHistoryReport history = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
            // The wallet type is looked up by the row's WalletId in the session cache of the row's
            // own server. The cast above fails at run time if the selected object is not a
            // PokerTournamentStatisticsHandHistoryReport.
            BLWalletType walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(history.WalletId);
            // This is a membership test: any wallet attribute outside WalletAttributes.General
            // disables the action.
            return WalletAttributes.General.Contains(walletType.WalletAttribute);
        }

        protected override void Execute(BLBase selectedObject)
        {
            PokerTournamentStatisticsHandHistoryReport history = (PokerTournamentStatisticsHandHistoryReport)selectedObject;
            var tournametTypeGuid = history.TourneyType;
            long handNumber = history.HandNumber;
            string tournamentName = history.TournamentName;
            new TournamentChatHistoryActionLogic(history.TournamentId, tournametTypeGuid, handNumber, tournamentName, selectedObject.Server).Call();
        }
    }
}
