/*
 * Collects the filter for the casino game sessions report and builds the TGameSessionFilter sent
 * to the server. Only the constructor that takes a server sets a default period, today's range;
 * the other two constructors leave the period to the base class or to deserialization.
 * GetTransport converts each field with a TLConverter helper or by hand, then passes the result to
 * the inherited InitFilter before returning it.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    /// <summary>
    /// Filter of the casino game sessions: the start period (today at first), games, faces, room,
    /// machine and the player's nickname; nothing chosen means all.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class CasinoGameSessionReportFilter : BLReportBaseFilter
    {
        private BLDateTimeRange datePeriod;

        private MachineLobbyGamesMultiSelector gameNames;

        private FaceFilter faceNames;

        private string roomName;

        private string machineName;

        private string nickname;

        protected CasinoGameSessionReportFilter()
        {
        }

        protected CasinoGameSessionReportFilter(IServer server)
            : base(server)
        {
            // Only this constructor gives a default; a filter made by the parameterless
            // constructor starts with a null period.
            datePeriod = BLDateTimeRange.CreateTodayRange();
        }

        protected CasinoGameSessionReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Date period")]
        [FromValueRequired]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public MachineLobbyGamesMultiSelector GameNames
        {
            get { return gameNames; }
            set { gameNames = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        [FilterCategory]
        [DisplayText("Room name")]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        [FilterCategory]
        [DisplayText("Game machine name")]
        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        public override object GetTransport()
        {
            // gameNames is used without a null check, so it must be set before this call, or a
            // NullReferenceException follows. The machine name goes to machineNameMask and the
            // room name to roomName, both through PrepareString. A null or empty nickname sends no
            // nickname object at all; any other text, for example "ab", becomes the mask of a new
            // THistoryGamerNickname.
            var filter = new TGameSessionFilter
            {
                datePeriod = TLConverter.PrepareDateRange(datePeriod),
                gameNames = gameNames.GetGameNames().ToArray(),
                faceNames = TLConverter.PrepareNetworkNamesArray(faceNames),
                roomName = TLConverter.PrepareString(roomName),
                machineNameMask = TLConverter.PrepareString(machineName),
                nickname = string.IsNullOrEmpty(nickname) ? null : new THistoryGamerNickname { mask = nickname }
            };
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Lists the six filter properties by their exact names, in the order given.
            return new[] { "DatePeriod", "GameNames", "FaceNames", "RoomName", "MachineName", "Nickname" };
        }
    }
}
