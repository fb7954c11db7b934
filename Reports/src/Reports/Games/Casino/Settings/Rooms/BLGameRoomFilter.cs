/*
 * Holds what the user chose to narrow the rooms list and turns it into the TGameRoomFilter that is
 * sent to the server. The four fields back the filter properties one to one. GetTransport converts
 * each of them through TLConverter, then lets the base InitFilter complete the same object. The
 * class is serializable and carries a version tag, and its SerializationInfo constructor restores
 * a saved filter through the base class.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms
{
    /// <summary>
    /// Filter of the game rooms list: creation period, games, room name and the parameters the
    /// rooms use; nothing chosen means all.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLGameRoomFilter : BLReportBaseFilter
    {
        private BLDateTimeRange creationDate;

        private MachineLobbyGamesMultiSelector gameNames;

        private string roomName;

        /// <summary>
        /// The used-settings choices come from the DYID_USED_GAME_PARAMETERS dictionary, and
        /// GetTransport sends them as an array of GUIDs.
        /// </summary>
        [DictionarySelector("DYID_USED_GAME_PARAMETERS", true)]
        private ListSelector usedSettings;

        protected BLGameRoomFilter()
        {
        }

        protected BLGameRoomFilter(IServer server)
            : base(server)
        {
        }

        protected BLGameRoomFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public MachineLobbyGamesMultiSelector GameNames
        {
            get { return gameNames; }
            set { gameNames = value; }
        }

        [FilterCategory]
        [DisplayText("Room name")]
        [EditMaskString(EditMaskKeys.CasinoGameMachineSymbols)]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        [FilterCategory]
        [DisplayText("Used settings")]
        public ListSelector UsedSettings
        {
            get { return usedSettings; }
            set { usedSettings = value; }
        }

        public override object GetTransport()
        {
            // Each choice is converted by TLConverter. GetGameNames gets an empty array of wallet
            // ids here, whereas the poker statistics filter passes the selected wallets. gameNames
            // is read without a null check, so the selector must be set before GetTransport runs.
            var filter = new TGameRoomFilter
            {
                creationDate = TLConverter.PrepareDateRange(creationDate),
                gameNames = gameNames.GetGameNames(new BLBaseGUID[0]).ToArray(),
                roomName = TLConverter.PrepareString(roomName),
                usedGameParameters = TLConverter.PrepareGUIDArray(usedSettings)
            };
            // The base InitFilter works on the same object after the room fields are set, and that
            // object is what gets returned.
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "CreationDate", "GameNames", "RoomName", "UsedSettings" };
        }
    }
}
