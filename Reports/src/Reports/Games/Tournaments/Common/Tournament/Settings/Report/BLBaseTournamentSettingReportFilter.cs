/*
 * Builds the server filter for a tournament settings list from a caption, the chosen statuses and
 * the kind of tournament the subclass names. GetTransport creates the transport and InitFilter
 * fills this filter's fields before handing it to the base, which fills its own. The kind is only
 * sent when the session's server constants are available.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report
{
    /// <summary>
    /// Filter of a tournament settings list: the settings of one kind, by name and status.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal abstract class BLBaseTournamentSettingReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Backing field of Caption, sent to the server through PrepareString.
        /// </summary>
        private string caption;
        /// <summary>
        /// Status choices are offered from the tournament settings status dictionary.
        /// </summary>
        [DictionarySelector("DYID_TOURNAMENT_SETTINGS_STATUS", false)]
        private ListSelector status;

        protected BLBaseTournamentSettingReportFilter(IServer server)
            : base(server)
        {
        }

        protected BLBaseTournamentSettingReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLBaseTournamentSettingReportFilter()
        {
        }

        /// <summary>
        /// The kind of the settings listed.
        /// </summary>
        protected abstract TourneyTypes TourneyType { get; }

        [FilterCategory]
        [DisplayText("Name")]
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status => status;

        public override object GetTransport()
        {
            // Creates the poker settings transport; InitFilter casts it to
            // TTournamentSettingsFilter, so that cast relies on this being the type passed in.
            return InitFilter(new TPokerTournamentSettingsFilter());
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // A base filter of any other type makes this cast throw.
            var filter = (TTournamentSettingsFilter)baseFilter;
            filter.caption = TLConverter.PrepareString(caption);
            filter.status = TLConverter.PrepareGUIDArray(status);
            // Without a server there is no session cache to read, so the constants stay null.
            BLConstants constants = Server == null ? null : SessionDataCache.Instance[Server].Constants;
            // When the constants or their tourney types are missing, tourneyTypes is left unset
            // and no kind restriction is sent.
            if (constants?.TourneyTypes != null)
                filter.tourneyTypes = TLConverter.PrepareGUIDArray(new TourneyTypeEnumConverter(constants.TourneyTypes).CreateId(TourneyType));
            // The base fills its own fields last, on the same transport object.
            return base.InitFilter(baseFilter);
        }
    }
}
