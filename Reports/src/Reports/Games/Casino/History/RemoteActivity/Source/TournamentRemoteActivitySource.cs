/*
 * Wraps a remote activity that came from a tournament so the history can open it in the matching
 * explorer. The constructor builds the tournament caption data from the transport, and Explorer
 * picks the explorer name from that caption's tourney type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    /// <summary>
    /// A remote activity that came from a tournament; the link opens the explorer of the
    /// tournament's kind.
    /// </summary>
    internal class TournamentRemoteActivitySource : RemoteActivitySource
    {
        public TournamentRemoteActivitySource(TTournamentRemoteActivitySource source, IServer server)
            : base(source, server)
        {
            // Caption is built once here, so Explorer always reads the tourney type the transport
            // carried.
            Caption = new TournamentCaptionData(source.caption, server);
        }

        public TournamentCaptionData Caption { get; }

        public override string Explorer
        {
            get
            {
                switch (Caption.TourneyType)
                {
                    case TourneyTypes.SitAndGo:
                        return "SitNGoExplorer";
                    case TourneyTypes.Windfall:
                        return "PokerWindfallExplorer";
                    // Every tourney type other than sit-and-go and windfall opens the general
                    // tournament explorer.
                    default:
                        return "TournamentExplorer";
                }
            }
        }
    }
}
