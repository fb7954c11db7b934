using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// A tournament setting as the settings editor loads and saves it: the fields that every game
    /// family shares; each family adds its own and builds its transport in
    /// CreateTournamentSetting.
    /// </summary>
    internal abstract class BLBaseTournamentSetting : BLBaseEditable<TAbstractTournamentSettings>
    {
        /// <summary>
        /// A new setting of the given family and kind.
        /// </summary>
        protected BLBaseTournamentSetting(TournamentType tournamentType, TourneyTypes tourneyType, IServer server)
            : base(server)
        {
            TournamentType = tournamentType;
            TourneyType = tourneyType;
        }

        protected BLBaseTournamentSetting(TAbstractTournamentSettings obj, TournamentType tournamentType, IServer server)
            : base(obj, server)
        {
            TournamentType = tournamentType;
            SeriesId = TLConverterBase.GetBaseGUID(obj.seriesId);
            SeriesName = obj.seriesName;
            GameName = obj.gameName;
            Status = TLConverterBase.GetBaseGUID(obj.status);
        }

        public TournamentType TournamentType { get; }

        /// <summary>
        /// The kind a new setting is created as.
        /// </summary>
        public TourneyTypes? TourneyType { get; }

        public BLBaseGUID SeriesId { get; set; }

        public string SeriesName { get; set; }

        public string GameName { get; set; }

        public BLBaseGUID Status { get; set; }

        /// <summary>
        /// The levels structure the tournament plays by (the points table for chinese poker).
        /// </summary>
        public BLBaseGUID BlindStructureId { get; set; }

        /// <summary>
        /// The family's transport with its own fields set.
        /// </summary>
        protected abstract TAbstractTournamentSettings CreateTournamentSetting();

        protected override TAbstractTournamentSettings ConverToTransport()
        {
            TAbstractTournamentSettings setting = CreateTournamentSetting();
            setting.seriesId = TLConverter.PrepareGuid(SeriesId);
            setting.seriesName = TLConverter.PrepareString(SeriesName);
            setting.gameName = GameName;
            setting.status = TLConverter.PrepareGuid(Status);
            return setting;
        }
    }
}
