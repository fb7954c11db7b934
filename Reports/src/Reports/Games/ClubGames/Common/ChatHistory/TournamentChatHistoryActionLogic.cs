using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    /// <summary>
    /// Opens the chat history of a tournament, for one of its hands: the window names the
    /// tournament, its type and the hand, and shows the tournament's chat messages once the server
    /// has sent them.
    /// </summary>
    internal class TournamentChatHistoryActionLogic
    {
        private readonly BLBaseGUID tournamentId;
        private readonly IServer server;
        private readonly string caption;

        public TournamentChatHistoryActionLogic(BLBaseGUID tournamentId, BLBaseGUID tourneyType, long handNumber,
            string tournamentName, IServer server)
        {
            this.tournamentId = tournamentId;
            this.server = server;
            string type = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", server).TryGetValue(tourneyType, out string name) ? name + " " : "";
            caption = $"Chat history: {type}{tournamentName}, hand #{handNumber}";
        }

        public void Call()
        {
            var form = new ChatHistoryForm(caption);
            form.Show();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_TOURNAMENT_CHAT_HISTORY, server, new object[] { TLConverter.PrepareGuid(tournamentId) },
                typeof(BLSlotChatMessage), (sender, args) =>
                {
                    // A failed call is shown by the shell; the window then stays empty.
                    if (args.IsLoaded)
                        form.ShowMessages(args.Objects.OfType<BLSlotChatMessage>().OrderBy(message => message.Date).ToList());
                });
        }
    }
}
