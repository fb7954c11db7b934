/*
 * Maps each of the four handled tourney types to a short code: "Ts", "Ss" and "Ws" for Regular,
 * SitAndGo and Windfall. Live stays a plain "L", the same code TournamentTypeDescription gives it.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting {
    static class TourneyTypeDescription {
        public static string Convert(ServerConstants.TourneyTypes tourneyType) {
            switch (tourneyType) {
                case ServerConstants.TourneyTypes.Regular:
                    return "Ts";
                case ServerConstants.TourneyTypes.SitAndGo:
                    return "Ss";
                case ServerConstants.TourneyTypes.Windfall:
                    return "Ws";
                case ServerConstants.TourneyTypes.Live:
                    return "L";
                default:
                    // Any unlisted value throws, so a new enum member needs a case here.
                    throw new ArgumentOutOfRangeException(nameof(tourneyType));
            }
        }
    }
}
