using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    /// <summary>
    /// Where the table group editor's restrictions are found: the server holding them.
    /// </summary>
    internal class RestrictionsService
    {
        public RestrictionsService(IServer server)
        {
            Server = server;
        }

        public IServer Server { get; }

        /// <summary>
        /// Who may chat at a table, by id (DYID_CHAT_ACCESSIBILITY).
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> GetChatAccessibilities()
        {
            return AllDictionaries.Instance.GetDictionary("DYID_CHAT_ACCESSIBILITY", Server) ?? new GUIDDictionary();
        }
    }
}
