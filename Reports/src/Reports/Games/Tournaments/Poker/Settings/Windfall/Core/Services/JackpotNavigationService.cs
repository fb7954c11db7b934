using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services
{
    /// <summary>
    /// What the jackpot list of the windfall editor works with: the server its jackpots are on.
    /// </summary>
    internal class JackpotNavigationService
    {
        public JackpotNavigationService(IServer server)
        {
            Server = server;
        }

        public IServer Server { get; }
    }
}
