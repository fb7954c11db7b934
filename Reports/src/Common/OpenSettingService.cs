using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Opens the settings a hand was played under: its tournament's or its table group's. The
    /// areas that hold those settings windows hand in how to open them; until one does, its
    /// settings cannot be opened.
    /// </summary>
    internal class OpenSettingService
    {
        public OpenSettingService(IServer server)
        {
            TournamentSetting = new TournamentSettingOpener(server);
            TableSetting = new TableSettingOpener(server);
        }

        public TournamentSettingOpener TournamentSetting { get; }

        public TableSettingOpener TableSetting { get; }

        internal class TournamentSettingOpener
        {
            private readonly IServer server;

            public TournamentSettingOpener(IServer server)
            {
                this.server = server;
            }

            /// <summary>
            /// Opens the setting with this id of a tournament kind; set by the tournaments area.
            /// </summary>
            public static Action<IServer, TourneyTypes, BLBaseGUID> Opener { get; set; }

            public bool IsOpenEnabled(TourneyTypes tournamentType)
            {
                return Opener != null;
            }

            public void Open(TourneyTypes tournamentType, BLBaseGUID settingId)
            {
                Opener?.Invoke(server, tournamentType, settingId);
            }
        }

        internal class TableSettingOpener
        {
            private readonly IServer server;

            public TableSettingOpener(IServer server)
            {
                this.server = server;
            }

            /// <summary>
            /// Opens the table group setting with this id, a boost one or not, for editing when it
            /// is active; set by the area of the table group settings.
            /// </summary>
            public static Action<IServer, BLBaseGUID, bool, bool> Opener { get; set; }

            /// <summary>
            /// Private tables have no table group setting to open.
            /// </summary>
            public bool IsOpenEnabled(bool boost, bool privateTable, bool active)
            {
                return Opener != null && !privateTable;
            }

            public void Open(BLBaseGUID settingId, bool boost, bool active)
            {
                Opener?.Invoke(server, settingId, boost, active);
            }
        }
    }
}
