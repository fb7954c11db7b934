using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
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
            statusId = TLConverterBase.GetBaseGUID(obj.status);
            Status = new[] { TourneySettingStatus.Virgin, TourneySettingStatus.Closed }
                .Where(status => StatusConverter.CreateId(status).Equals(statusId))
                .Select(status => (TourneySettingStatus?) status)
                .FirstOrDefault();
            Captions = obj.captions.GetLocalizedStrings();
            Pocket = TLConverterBase.GetBaseGUID(obj.pocket);
            TotalCost = obj.totalCost?.GetMoney();
            Tags = obj.tags;
            Schedule = ScheduleTransportConverter.GetSchedule(obj.shedule, server);
            LiveTournamentStartDate = obj.liveTournamentStartDate;
        }

        /// <summary>
        /// The status as loaded, sent back when it is none of those the client knows.
        /// </summary>
        private readonly BLBaseGUID statusId;

        private TourneySettingStatusEnumConverter StatusConverter
            => new TourneySettingStatusEnumConverter(SessionDataCache.Instance[Server].Constants.TourneySettingsStatuses);

        public TournamentType TournamentType { get; }

        /// <summary>
        /// The kind a new setting is created as.
        /// </summary>
        public TourneyTypes? TourneyType { get; }

        public BLBaseGUID SeriesId { get; set; }

        public string SeriesName { get; set; }

        public string GameName { get; set; }

        /// <summary>
        /// Null for a new setting and for a status that the client does not act on.
        /// </summary>
        public TourneySettingStatus? Status { get; set; }

        public IDictionary<BLBaseGUID, string> Captions { get; set; } = new Dictionary<BLBaseGUID, string>();

        public BLBaseGUID Pocket { get; set; }

        public Money? TotalCost { get; set; }

        public string[] Tags { get; set; }

        public BLBaseSchedule Schedule { get; set; }

        public System.DateTime? LiveTournamentStartDate { get; set; }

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
            setting.status = TLConverter.PrepareGuid(Status.HasValue ? StatusConverter.CreateId(Status.Value) : statusId);
            setting.captions = Captions.PrepareLocalizedStrings();
            setting.pocket = TLConverter.PrepareGuid(Pocket);
            setting.totalCost = TotalCost.PrepareMoney();
            setting.tags = Tags;
            setting.shedule = Schedule?.CreateTransport();
            setting.liveTournamentStartDate = LiveTournamentStartDate;
            return setting;
        }
    }
}
