/*
 * Holds the criteria for listing tournaments linked to an opponent and converts them into a
 * TTournamentOpponentTournamentsFilter transport object. Tournament and setting IDs are stored as
 * BLBaseGUID fields but edited as short strings, and the attribute criterion is backed by a field
 * that carries the dictionary selector. The filter reports itself appliable only once
 * ParentQueryId is set. OpponentTournamentList passes ParentQueryId, ParentId and the filter
 * itself to the load.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    [ClassVersion("1.0")]
    [Paging]
    [Serializable]
    class OpponentTournamentFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Both IDs are kept as GUID objects, and the string properties below convert to and from
        /// them on each access.
        /// </summary>
        BLBaseGUID tournamentId;
        BLBaseGUID tournamentSettingId;

        /// <summary>
        /// The dictionary selector is declared on the backing field, not on the Attribute property
        /// that exposes it.
        /// </summary>
        [DictionarySelector("DYID_TOURNAMENT_ATTRIBUTES", true)]
        AttributeStateFilter tournamentAttribute;

        [FilterCategory]
        [DisplayText("Tournament finish")]
        public BLDateTimeRange DatePeriod { get; set; }

        [FilterCategory]
        [DisplayText("Tournament ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TournamentId
        {
            get
            {
                return BLHelper.GuidToShortString(tournamentId);
            }
            set
            {
                // A null value clears the ID. Any other string, including an empty one, goes
                // straight to the BLBaseGUID constructor for parsing.
                tournamentId = value == null ? null : new BLBaseGUID(value);
            }
        }

        [FilterCategory]
        [DisplayText("Tournament setting ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string TournamentSettingId
        {
            get
            {
                return BLHelper.GuidToShortString(tournamentSettingId);
            }
            set
            {
                tournamentSettingId = value == null ? null : new BLBaseGUID(value);
            }
        }

        [FilterCategory]
        [DisplayText("Tournament name")]
        [EditMaskString(EditMaskKeys.PROPERTY_BEGINNING)]
        public string TournamentName { get; set; }

        [FilterCategory]
        [DisplayText("Series name")]
        [EditMaskString(EditMaskKeys.PROPERTY_BEGINNING)]
        public string SeriesName { get; set; }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseTournamentGamesMultiSelector Game { get; set; }

        [FilterCategory]
        [DisplayText("Tags")]
        [Feature(FeatureKeys.TAGS)]
        public TagTokenFilter Tags { get; set; }

        [FilterCategory]
        [DisplayText("Attribute")]
        public AttributeStateFilter Attribute
        {
            get
            {
                return tournamentAttribute;
            }
            set
            {
                tournamentAttribute = value;
            }
        }

        /// <summary>
        /// ParentQueryId and ParentId have no category or display text and are not in
        /// GetOrderProperties, so they are not edited as criteria. OpponentTournamentList sends
        /// them as the first two load parameters.
        /// </summary>
        public string ParentQueryId { get; set; }

        public BLBaseGUID ParentId { get; set; }

        public OpponentTournamentFilter()
        { }

        public OpponentTournamentFilter(IServer server)
            : base(server)
        { }

        /// <summary>
        /// This is the constructor signature .NET serialization uses to rebuild a [Serializable]
        /// object, and it defers entirely to the base class.
        /// </summary>
        public OpponentTournamentFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        public override bool IsAppliable()
        {
            // Returns false for a null or empty ParentQueryId, for example on a filter created
            // with the parameterless constructor that was never given a parent.
            return !string.IsNullOrEmpty(ParentQueryId);
        }

        public override object GetTransport()
        {
            // Each single ID string is wrapped into an array by PrepareGUIDArray. The date range
            // is requested with returnNullIfEmpty false, game names are collected with
            // withSubGames null, and tags pass through unchanged.
            var tournamentFilter = new TTournamentOpponentTournamentsFilter
            {
                period = TLConverter.PrepareDateRange(DatePeriod, returnNullIfEmpty: false),
                tournamentIds = TLConverter.PrepareGUIDArray(TournamentId),
                settingsIds = TLConverter.PrepareGUIDArray(TournamentSettingId),
                tournamentName = TLConverter.PrepareString(TournamentName),
                seriesName = TLConverter.PrepareString(SeriesName),
                gameNames = Game.GetGameNames(withSubGames: null).ToArray(),
                tags = Tags.Tags,
                attributes = TLConverter.PrepareAttributeStates(Attribute)
            };
            // The base class's InitFilter runs on the fully populated transport before it is
            // returned.
            InitFilter(tournamentFilter);
            return tournamentFilter;
        }

        public override string[] GetOrderProperties()
        {
            // The strings must match the property names, so nameof keeps this list correct if a
            // property is renamed.
            return new[]
            {
                nameof(DatePeriod),
                nameof(TournamentId),
                nameof(TournamentSettingId),
                nameof(TournamentName),
                nameof(SeriesName),
                nameof(Game),
                nameof(Tags),
                nameof(Attribute),
            };
        }
    }
}
