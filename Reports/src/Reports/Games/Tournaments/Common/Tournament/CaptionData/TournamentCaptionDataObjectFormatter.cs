using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData
{
    /// <summary>
    /// A tournament as a line of text: its kind, its name and, when known, its start.
    /// </summary>
    internal static class TournamentCaptionDataObjectFormatter
    {
        public static string Format(TournamentCaptionData captionData, IFormatProvider formatProvider)
        {
            string text = captionData.TourneyType + " " + captionData.Name;
            return captionData.StartDate == null ? text : text + ", " + captionData.StartDate.Value.ToString("g", formatProvider);
        }
    }
}
