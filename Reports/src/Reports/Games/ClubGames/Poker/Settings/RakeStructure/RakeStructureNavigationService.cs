using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
    /// <summary>
    /// What the rake structure windows opened from an editor need: the server and their captions.
    /// </summary>
    internal class RakeStructureNavigationService
    {
        public RakeStructureNavigationService(IServer server, string createCaption, string editCaption, string viewCaption)
        {
            Server = server;
            CreateCaption = createCaption;
            EditCaption = editCaption;
            ViewCaption = viewCaption;
        }

        public IServer Server { get; }

        public string CreateCaption { get; }

        public string EditCaption { get; }

        public string ViewCaption { get; }
    }
}
