/*
 * Holds the data of one register-player request and converts it to its transport form. Every GUID
 * goes through TLConverter.PrepareGuid, and the optional ticket starting stack goes through
 * PrepareDecimal. It carries both a run id and a setting id, so one request type serves
 * registration in a run and in the next run of a setting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Request to register a player in a tournament run (or in the next run of a setting), paying
    /// by the registration type; a ticket registration may give its own starting stack.
    /// </summary>
    internal class RegisterTournamentPlayerArgs : ITransportable<TRegisterTournamentPlayerArgs>
    {
        private readonly BLBaseGUID playerId;
        private readonly BLBaseGUID registrationType;
        /// <summary>
        /// Null unless the registration uses a ticket, as set by the register action.
        /// </summary>
        private readonly decimal? ticketStartingStack;
        private readonly BLBaseGUID tournamentId;
        private readonly BLBaseGUID tournamentSettingsGuid;

        public RegisterTournamentPlayerArgs(BLBaseGUID playerId, BLBaseGUID registrationType, decimal? ticketStartingStack, BLBaseGUID tournamentId, BLBaseGUID tournamentSettingsGuid)
        {
            this.playerId = playerId;
            this.registrationType = registrationType;
            this.ticketStartingStack = ticketStartingStack;
            this.tournamentId = tournamentId;
            this.tournamentSettingsGuid = tournamentSettingsGuid;
        }

        /// <summary>
        /// Builds a new transport on each call from the stored values. The instance itself never
        /// changes after construction.
        /// </summary>
        public TRegisterTournamentPlayerArgs CreateTransport()
        {
            return new TRegisterTournamentPlayerArgs
            {
                playerId = TLConverter.PrepareGuid(playerId),
                registrationType = TLConverter.PrepareGuid(registrationType),
                ticketStartingStack = TLConverter.PrepareDecimal(ticketStartingStack),
                tournamentId = TLConverter.PrepareGuid(tournamentId),
                tournamentSettingsGuid = TLConverter.PrepareGuid(tournamentSettingsGuid)
            };
        }
    }
}
