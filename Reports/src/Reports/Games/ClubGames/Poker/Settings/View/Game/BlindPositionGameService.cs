using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    /// <summary>
    /// The positions that a table group's blinds can be posted from (small and big blind, or the
    /// button alone), by id and name, as the server's dictionary names them.
    /// </summary>
    internal class BlindPositionGameService
    {
        private readonly IServer server;

        public BlindPositionGameService(IServer server)
        {
            this.server = server;
        }

        public GUIDDictionary GetBlindPositions()
        {
            var dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            return dictionaries.ContainsDictionary(DictionariesEnum.DYID_BLIND_POSITION)
                ? dictionaries.GetDictionary(DictionariesEnum.DYID_BLIND_POSITION)
                : new GUIDDictionary();
        }
    }
}
