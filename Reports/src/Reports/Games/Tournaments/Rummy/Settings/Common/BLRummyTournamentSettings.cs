/*
 * Rummy tournament settings object that adds nothing to the poker tournament settings logic. Its
 * constructors forward to the base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using C = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common
{
    internal class BLRummyTournamentSettings
         : BLPokerTournamentSettings
    {
        /// <summary>
        /// Forwards the tournament type value to the base constructor unchanged.
        /// </summary>
        public BLRummyTournamentSettings(IServer server, C.TourneyTypes tourneyId) : base(server, tourneyId) { }

        protected BLRummyTournamentSettings(TPokerTournamentSettings obj, IServer server)
            : base(obj, server)
        { }
    }
}
