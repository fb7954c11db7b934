using Com.Torsatra.ServiceManager.BizLogic;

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
    }
}
