/*
 * A poker tournament setting: the base tournament setting plus a blind-structure id and two poker
 * switches. It can be created empty for a tourney type or read from a TPokerTournamentSettings
 * transport. When saving, it supplies a transport holding only those poker fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    /// <summary>
    /// Settings of a poker tournament: the shared fields with its blind structure, boost and the kicking out
    /// of inactive players.
    /// </summary>
    internal class BLPokerTournamentSettings : BLBaseTournamentSetting
    {
        /// <summary>
        /// A new, unsaved setting whose tournament type is always Poker.
        /// </summary>
        public BLPokerTournamentSettings(IServer server, TourneyTypes tourneyId)
            : base(TournamentType.Poker, tourneyId, server)
        {
        }

        protected BLPokerTournamentSettings(TPokerTournamentSettings obj, IServer server)
            : base(obj, TournamentType.Poker, server)
        {
            // The blind-structure id and both switches are read only from the poker transport.
            BlindStructureId = TLConverterBase.GetBaseGUID(obj.blindId);
            BoostPoker = obj.boostPoker;
            KickOutInactivePlayers = obj.kickOutInactivePlayers;
        }

        public bool BoostPoker { get; set; }

        public bool KickOutInactivePlayers { get; set; }

        /// <summary>
        /// Fills only the three poker fields of the transport. The shared setting fields are not
        /// set here.
        /// </summary>
        protected override TAbstractTournamentSettings CreateTournamentSetting()
        {
            return new TPokerTournamentSettings
            {
                blindId = TLConverter.PrepareGuid(BlindStructureId),
                boostPoker = BoostPoker,
                kickOutInactivePlayers = KickOutInactivePlayers
            };
        }
    }
}
