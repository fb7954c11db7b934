/*
 * Business-layer settings for a Chinese poker tournament. They convert to and from the transport
 * object TChinesePokerTournamentSettings. One constructor makes a blank setting for a tourney
 * type. The other reads GUID references and timeouts from a transport object after the base
 * constructor has run. CreateTournamentSetting writes the same fields back, so any field added
 * here must be handled on both paths.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common
{
    /// <summary>
    /// Contains tournament settings for Chinese poker
    /// </summary>
    internal class BLChinesePokerTournamentSetting : BLBaseTournamentSetting
    {
        /// <summary>
        /// The Chinese-specific GUIDs stay null here, and the timeouts stay at TimeSpan.Zero.
        /// </summary>
        public BLChinesePokerTournamentSetting(IServer server, TourneyTypes tourneyType) :
            base(TournamentType.Chinese, tourneyType, server)
        {
        }

        public BLChinesePokerTournamentSetting(TChinesePokerTournamentSettings obj, IServer server) :
            base(obj, TournamentType.Chinese, server)
        {
            // The transport field pointsId is stored in the inherited BlindStructureId.
            BlindStructureId = TLConverterBase.GetBaseGUID(obj.pointsId);
            ScoringType=TLConverterBase.GetBaseGUID(obj.scoringType);
            RoyaltyType = TLConverterBase.GetBaseGUID(obj.royaltyType);
            FantasyType = TLConverterBase.GetBaseGUID(obj.fantasyType);

            // Timeouts are converted to TimeSpan here, and CreateTournamentSetting turns them back
            // with PrepareMilliseconds.
            FantasyTimeout = TLConverter.GetTimeSpan(obj.fantasyTimeout);
            FirstStreetTimeout = TLConverter.GetTimeSpan(obj.firstStreetTimeout);
            NextStreetTimeout = TLConverter.GetTimeSpan(obj.nextStreetTimeout);
        }

        public BLBaseGUID RoyaltyType { get; set; }

        public BLBaseGUID ScoringType { get; set; }
        public BLBaseGUID FantasyType { get; set; }

        public TimeSpan FantasyTimeout { get; set; }
        public TimeSpan FirstStreetTimeout { get; set; }
        public TimeSpan NextStreetTimeout { get; set; }

        /// <summary>
        /// Mirrors the reading constructor field for field, with BlindStructureId going back into
        /// pointsId.
        /// </summary>
        protected override TAbstractTournamentSettings CreateTournamentSetting()
        {
            var setting= new TChinesePokerTournamentSettings
            {
                pointsId=TLConverter.PrepareGuid(BlindStructureId),

                scoringType= TLConverter.PrepareGuid(ScoringType),
                royaltyType = TLConverter.PrepareGuid(RoyaltyType),
                fantasyType = TLConverter.PrepareGuid(FantasyType),

                fantasyTimeout= TLConverter.PrepareMilliseconds(FantasyTimeout),
                firstStreetTimeout = TLConverter.PrepareMilliseconds(FirstStreetTimeout),
                nextStreetTimeout = TLConverter.PrepareMilliseconds(NextStreetTimeout)
            };
            return setting;
        }
    }
}
