/*
 * Holds three tournament counts copied from a TTourneyCounts transport object and exposes them
 * read-only. The constructor is protected, so only derived classes can create it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    class BLTourneyCounts
    {
        private readonly int regularTourneyCount;
        private readonly int sitNGoTourneyCount;
        private readonly int windfallCount;

        /// <summary>
        /// The values are copied once and never change. The transport object must not be null,
        /// because its fields are read directly.
        /// </summary>
        protected BLTourneyCounts(TTourneyCounts transport, IServer server)
        {
            regularTourneyCount = transport.regularTourneyCount;
            sitNGoTourneyCount = transport.sitandgoTourneyCount;
            windfallCount = transport.windfallCount;
        }

        public int RegularTourneyCount => regularTourneyCount;
        public int SitNGoTourneyCount => sitNGoTourneyCount;
        public int WindfallCount => windfallCount;
    }
}
