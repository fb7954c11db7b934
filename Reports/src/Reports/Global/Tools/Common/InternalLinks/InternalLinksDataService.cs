/*
 * Loads the tournaments and tournament settings that a set of internal links points at, so link
 * editors can offer them by name. The ids of each link type are gathered, two server searches run
 * at once, and their loaded objects are returned together in an InternalLinksData.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    /// <summary>
    /// Finds the tournaments and tournament settings that links may open, those the links name
    /// among them.
    /// </summary>
    internal class InternalLinksDataService
    {
        private readonly IServer server;

        public InternalLinksDataService(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Links that are missing (null) name nothing; a search that fails finds nothing.
        /// </summary>
        public async Task<InternalLinksData> GetInternalLinkData(IReadOnlyList<InternalLink> links)
        {
            // Both calls are started before any await, so the two searches run concurrently rather
            // than one after the other.
            var tournaments = SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ALL_TOURNAMENTS, server,
                new object[] { new TFindTournamentsFilter { tournamentGuids = Ids(links, InternalLinkType.Tournament) } },
                typeof(BLFoundTournament));
            var settings = SimplifiedServiceCall.AsyncCallTask(MethodIdCM.FIND_ALL_TOURNAMENT_SETTINGS, server,
                new object[] { new TFindTournamentSettingsFilter { tournamentSettingGuids = Ids(links, InternalLinkType.TournamentSetting) } },
                typeof(BLFoundTournamentSetting));
            // Waits for both, so reading Result afterwards no longer blocks.
            await Task.WhenAll(tournaments, settings);
            return new InternalLinksData
            {
                Tournaments = Found<BLFoundTournament>(tournaments.Result),
                TournamentSettings = Found<BLFoundTournamentSetting>(settings.Result)
            };
        }

        private static TGuid[] Ids(IReadOnlyList<InternalLink> links, InternalLinkType type)
        {
            // Skips null links, links of the other type and links without an object id; Distinct
            // removes repeats, so two links to one tournament ask for it once.
            return TLConverter.PrepareGuidArray(links.Where(link => link?.Type == type && link.ObjectId != null)
                .Select(link => link.ObjectId).Distinct().ToList());
        }

        private static IReadOnlyList<T> Found<T>(AsyncCallEventArgs args)
        {
            // Objects of any other type in the reply are dropped by OfType.
            return args.IsLoaded ? args.Objects.OfType<T>().ToList() : new List<T>();
        }
    }
}
