using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ.ExclusionList
{
    /// <summary>
    /// What the bad beat jackpot windows opened from the table-group editor need: the server and
    /// their captions.
    /// </summary>
    internal class BadBeatJackpotNavigationService
    {
        public BadBeatJackpotNavigationService(IServer server)
        {
            Server = server;
        }

        public IServer Server { get; }

        public string CreateCaption => "Create bad beat jackpot";

        public string EditCaption => "Edit bad beat jackpot";

        public string ViewCaption => "View bad beat jackpot";
    }
}
