/*
 * Defines a serializable, paged report filter for the game machine list. Each criterion is a
 * private field exposed through a property whose attributes supply its display text, filter
 * category, edit mask and, for many, the feature key that gates it. GetTransport copies every
 * field into a TSlotMachineListFilter, mostly through TLConverter helpers, then adds the holder
 * nickname criteria and hands the result to the base class's InitFilter before returning it.
 * GetOrderProperties gives the display order by property name, which differs from declaration
 * order: CoinValues, for instance, is declared last but listed sixth.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Enable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    [ ClassVersion( "1.19" ) ]
    [ Paging ]
    [ Serializable ]
    internal class BLGameMachineFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Starts a new filter with today's range, so DatePeriod, which is marked
        /// FromValueRequired, already has a value when the filter is first shown.
        /// </summary>
        protected BLGameMachineFilter( IServer server )
            : base( server )
        {
            datePeriod = BLDateTimeRange.CreateTodayRange();
        }

        /// <summary>
        /// Deserialization constructor; it sets no defaults of its own, unlike the server
        /// constructor, so every field value comes through the base constructor.
        /// </summary>
        protected BLGameMachineFilter( SerializationInfo si, StreamingContext ctx )
            : base( si, ctx )
        {
        }

        /// <summary>
        /// Leaves every field, including datePeriod, at null.
        /// </summary>
        protected BLGameMachineFilter()
        {
        }

        private BLDateTimeRange datePeriod;

        [ FilterCategory ]
        [ DisplayText( "Date period" ) ]
        [ FromValueRequired ]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }

        private string creator;

        [ FilterCategory ]
        [ DisplayText( "Creator" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        [ EditMaskString( EditMaskKeys.UserNameSymbols ) ]
        public string Creator
        {
            get { return creator; }
            set { creator = value; }
        }

        private FaceFilter faceNames;

        [ FilterCategory ]
        [ DisplayText( "Face" ) ]
        public FaceFilter FaceNames
        {
            get { return faceNames; }
            set { faceNames = value; }
        }

        /// <summary>
        /// The attribute ties this selector to the named dictionary; GetTransport sends its
        /// selection as a GUID array in availabilityTypes.
        /// </summary>
        [ DictionarySelector( "DYID_SLOT_MACHINE_AVAILABILITY_TYPE", true ) ]
        private ListSelector availabilityType;

        [ FilterCategory ]
        [ DisplayText( "Availability type" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        public ListSelector AvailabilityType
        {
            get { return availabilityType; }
            set { availabilityType = value; }
        }

        /// <summary>
        /// GetTransport calls GetGameNames on this field directly rather than through a TLConverter
        /// helper, so it must be non-null by the time the transport is built.
        /// </summary>
        private MachineLobbyGamesMultiSelector gameType;

        [ FilterCategory ]
        [ DisplayText( "Game" ) ]
        public MachineLobbyGamesMultiSelector GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }

        /// <summary>
        /// Declared here, but its property CoinValues sits at the end of the class; GetTransport
        /// sends it through PrepareMoneyArray.
        /// </summary>
        [ CoinsSelector ]
        private CollectionMultiSelector coinValues;

        /// <summary>
        /// The backing field for RoomName, whose property further down is gated by the GAME_ROOMS
        /// feature rather than DANISH_SLOT.
        /// </summary>
        private string roomName;

        private string machineName;

        [ FilterCategory ]
        [ DisplayText( "Game machine name" ) ]
        [ EditMaskString( EditMaskKeys.CasinoGameMachineSymbols ) ]
        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        private string jackpotName;

        [ FilterCategory ]
        [ DisplayText( "Jackpot name" ) ]
        [ EditMaskString( EditMaskKeys.CasinoGameMachineSymbols ) ]
        [ Feature( FeatureKeys.DANISH_SLOT_JACKPOT ) ]
        public string JackpotName
        {
            get { return jackpotName; }
            set { jackpotName = value; }
        }

        [ DictionarySelector( "DYID_SLOT_MACHINE_STATUSES", true ) ]
        private ListSelector status;

        [ FilterCategory ]
        [ DisplayText( "Status" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// This is the only criterion not set in the transport initializer; GetTransport copies it
        /// into a separate THistoryGamerNickname object through SetUploadFilterData.
        /// </summary>
        [ QueryFilterSelector( QueryFilterTypeKey.HistoryGamerNickname ) ]
        private UploadFilterData<string> holderNickname;

        [ FilterCategory ]
        [ DisplayText( "Reserved/Occupied by" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        [ EditMaskString( EditMaskKeys.CasinoGameMachineSymbols ) ]
        [ UploadFilterDataText( "nicknames" ) ]
        public UploadFilterData<string> HolderNickname
        {
            get { return holderNickname; }
            set { holderNickname = value; }
        }

        /// <summary>
        /// Sent to the server as the transport's activity field, not under its own name; Selected
        /// is read directly, so the selector must be non-null.
        /// </summary>
        [ BooleanSelector( "Enabled", "Disabled" ) ]
        private BooleanSelector enabled;

        [ FilterCategory ]
        [ DisplayText( "Enabled" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        public BooleanSelector Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Uses the same Enabled/Disabled labels as the enabled selector; its Selected value goes
        /// to the transport's testMode field.
        /// </summary>
        [ BooleanSelector( "Enabled", "Disabled" ) ]
        private BooleanSelector testMode;

        [ FilterCategory ]
        [ DisplayText( "Test mode" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        public BooleanSelector TestMode
        {
            get { return testMode; }
            set { testMode = value; }
        }

        [ FilterCategory ]
        [ DisplayText( "Room name" ) ]
        [ Feature( FeatureKeys.GAME_ROOMS ) ]
        [ EditMaskString( EditMaskKeys.CasinoGameMachineSymbols ) ]
        public string RoomName
        {
            get { return roomName; }
            set { roomName = value; }
        }

        /// <summary>
        /// Filled from the same dictionary key that BLSlotMachineWizard uses for its
        /// used-parameters selector; sent as usedGameParameters GUIDs.
        /// </summary>
        [ DictionarySelector( "DYID_USED_GAME_PARAMETERS", true ) ]
        private ListSelector usedSettings;

        [ FilterCategory ]
        [ DisplayText( "Used settings" ) ]
        [ Feature( FeatureKeys.GAME_ROOMS ) ]
        public ListSelector UsedSettings
        {
            get { return usedSettings; }
            set { usedSettings = value; }
        }

        [ FilterCategory ]
        [ DisplayText( "Coin value" ) ]
        [ Feature( FeatureKeys.DANISH_SLOT ) ]
        public CollectionMultiSelector CoinValues
        {
            get { return coinValues; }
            set { coinValues = value; }
        }

        /// <summary>
        /// Builds the server-side list filter in three steps: the object initializer converts each
        /// field, SetUploadFilterData fills the holder criteria, and InitFilter runs last on the
        /// finished object. String masks such as creator and machineName go through PrepareString,
        /// and the selectors go through PrepareGUIDArray. gameType, testMode and enabled are
        /// dereferenced directly, so each must be non-null here.
        /// </summary>
        public override object GetTransport()
        {
            var machineFilter = new TSlotMachineListFilter
                {
                    datePeriod = TLConverter.PrepareDateRange( datePeriod ),
                    faceNames = TLConverter.PrepareNetworkNamesArray( faceNames ),
                    availabilityTypes = TLConverter.PrepareGUIDArray( availabilityType ),
                    gameNames = gameType.GetGameNames().ToArray(),
                    creatorAccountMask = TLConverter.PrepareString( creator ),
                    machineNameMask = TLConverter.PrepareString( machineName ),
                    jackpotName = TLConverter.PrepareString( jackpotName ),
                    status = TLConverter.PrepareGUIDArray( status ),
                    testMode = testMode.Selected,
                    activity = enabled.Selected,
                    roomName = TLConverter.PrepareString( roomName ),
                    usedGameParameters = TLConverter.PrepareGUIDArray( usedSettings ),
                    coinValues = TLConverter.PrepareMoneyArray( coinValues )
                };

            // Holder nickname
            // ------------------------------------
            machineFilter.holder = new THistoryGamerNickname();
            // A new holder object is created on every call before being filled, so no criteria are
            // carried over from an earlier transport.
            SetUploadFilterData( HolderNickname, machineFilter.holder );

            // Runs after all fields are set, so the base class works on the complete filter.
            InitFilter( machineFilter );

            return machineFilter;
        }

        /// <summary>
        /// Names must match the property names exactly; the order runs date, creator, face and game
        /// fields first, then names, settings, status, holder and the two boolean selectors.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { 
                "DatePeriod", "Creator", "FaceNames", "AvailabilityType", "GameType", "CoinValues",
                "RoomName", "MachineName", "JackpotName", "UsedSettings", "Status", "HolderNickname",
                "Enabled", "TestMode"
            };
        }
    }
}
