/*
 * Maps each of the four handled tourney types to a single-letter code: Regular to "T", SitAndGo to
 * "S", Windfall to "W" and Live to "L".
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament {
    class TournamentTypeDescription {
        public static string Convert(ServerConstants.TourneyTypes tourneyType) {
            switch (tourneyType) {
                case ServerConstants.TourneyTypes.Regular:
                    return "T";
                case ServerConstants.TourneyTypes.SitAndGo:
                    return "S";
                case ServerConstants.TourneyTypes.Windfall:
                    return "W";
                case ServerConstants.TourneyTypes.Live:
                    return "L";
                default:
                    // Any other value, including an integer cast to the enum, throws. Each new
                    // enum member must get its own case here.
                    throw new ArgumentOutOfRangeException(nameof(tourneyType));
            }
        }
    }
}
