using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData
{
    /// <summary>
    /// What a tournament is known by where another object names it: its name, its kind and its
    /// start.
    /// </summary>
    internal class TournamentCaptionData
    {
        public TournamentCaptionData(TTournamentCaptionData caption, IServer server)
        {
            Name = caption.name;
            StartDate = caption.startDate;
            TourneyType = new TourneyTypeEnumConverter(SessionDataCache.Instance[server].Constants.TourneyTypes).CreateEnum(caption.tourneyType);
        }

        public string Name { get; }

        public DateTime? StartDate { get; }

        public TourneyTypes TourneyType { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
