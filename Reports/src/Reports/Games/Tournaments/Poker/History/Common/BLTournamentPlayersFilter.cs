/*
 * Serializable filter for the tournament players report: its fields and properties hold the
 * criteria staff choose, and its attributes tell the filter UI how to show and edit each one. The
 * protected server constructor presets the status selection from a server dictionary. GetTransport
 * turns the criteria into a TTournamentPlayersFilter, with CAPTCHA, third-party soft and ban
 * criteria grouped under a nested TFraudFilter. Tournament ids reach the filter only through the
 * IGUIDListFilter.Ids property.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// The class version is serialized with the filter, so changing stored fields probably needs a
    /// version change.
    /// </summary>
    [ Serializable]
    [Paging]
	[ClassVersion( "1.7")]
    class BLTournamentPlayersFilter : BLReportBaseFilter, IGUIDListFilter
    {


        /// <summary>
        /// Tournament ids are not serialized; callers set them through IGUIDListFilter.Ids before
        /// the request.
        /// </summary>
        [ NonSerialized]
        public BLGUIDList tournamentGuids;


        /// <summary>
        /// Backing field for WasBanned; its Selected value is sent as the fraud filter's banned
        /// flag.
        /// </summary>
        [ BooleanSelector("Yes", "No")]
        private BooleanSelector wasBanned;	

		/// <summary>
		/// Backing field for CaptchaResult, offered from the DYID_CAPTCHA_RESULT dictionary; the
		/// selected ids go into the fraud filter's captchaResults array.
		/// </summary>
		[ DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;	

        /// <summary>
        /// Backing field for Status, offered from the same dictionary the constructor reads when it
        /// presets the selection.
        /// </summary>
        [ DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", true)]
        private ListSelector status;

        /// <summary>
        /// Converted to a GUID array and sent as the fraud filter's thirdPartySoft.
        /// </summary>
        [ FilterCategory]
		[DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; } // get;set - for using by reflection

        /// <summary>
        /// Holds a single device id in loginDeviceIds; GetTransport still sends it as the
        /// loginDeviceGuids array.
        /// </summary>
        [ FilterCategory]
		[DisplayText( "Device ID")]
        [ EditMaskString(EditMaskKeys.IdGUIDWithBrackets | EditMaskKeys.IsNull | EditMaskKeys.StartLike)]
        public string LoginDeviceIds
        {
            get { return BLHelper.GuidToShortString(loginDeviceIds); }
            // A null value clears the criterion; any other string is passed to BLBaseGUID to build
            // the stored id.
            set { loginDeviceIds = value == null ? null : new BLBaseGUID(value); }
        }


        /// <summary>
        /// Sent as a network names array through TLConverter.PrepareNetworkNamesArray.
        /// </summary>
        [ FilterCategory]
		[DisplayText( "Face")]
        public FaceFilter Face 
        {
            get
            {
                return faces;
            }
            set
            {
                faces = value;
            }
        }

        /// <summary>
        /// Sent as text through TLConverter.PrepareString, as are Nickname and IpAddress.
        /// </summary>
        [ FilterCategory]
		[DisplayText( "Player")]
        [ EditMaskString(EditMaskKeys.WordWithQuotas | EditMaskKeys.IsNull | EditMaskKeys.StartLike | EditMaskKeys.CaseInsensitive)]
        public string Login { get; set; }

        [ FilterCategory]
		[DisplayText( "Nickname")]
        [ EditMaskString(EditMaskKeys.IsNull)]
        public string Nickname { get; set; }


        [ FilterCategory]
		[DisplayText( "Status")]
        public ListSelector Status
        {
            get => status;
            set => status = value;
        }

        private FaceFilter faces;
        private BLBaseGUID loginDeviceIds;
        [ FilterCategory]
		[DisplayText( "IP address")]
        [ EditMaskString(EditMaskKeys.IPAddress | EditMaskKeys.IsNull | EditMaskKeys.StartLike)]
		[InPlaceValidation]
        public string IpAddress { get; set; }


        /// <summary>
        /// By default every player status except Unregistered is selected, so unregistered players
        /// stay hidden until staff select them.
        /// </summary>
        protected BLTournamentPlayersFilter(IServer server)
            : base(server)
        {
	        // Only the dictionary keys are used, so every status the server knows starts as a
	        // candidate.
	        var statuses = AllDictionaries.Instance.GetDictionary(@"DYID_TOURNAMENT_PLAYER_STATUS", server).Keys;
	        // The Unregistered key comes from the per-server session constants, not from the
	        // dictionary itself.
	        var excludeItem = SessionDataCache.Instance[server].Constants.TournamentPlayerStatus.Unregistered;
	        // Keys are compared with Equals, so only a key equal to the Unregistered constant is
	        // left unselected.
	        Status.SelectItems( statuses.Where( status => !status.Equals(excludeItem)));
        }

        /// <summary>
        /// Deserialization constructor; restoring state is left entirely to the base class.
        /// </summary>
        protected BLTournamentPlayersFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) {}

        protected BLTournamentPlayersFilter() {}

        /// <summary>
        /// Prepare TransportObject.
        /// </summary>
        public override object GetTransport()
        {
            // Only the tournament ids come from a field that GetTransport does not reach through a
            // property.
            TTournamentPlayersFilter result = new TTournamentPlayersFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray( faces),
                tournamentGuids = TLConverter.PrepareGUIDArray(tournamentGuids),
                fraudFilter = new TFraudFilter
                    {
                        captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                        thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
                        banned = WasBanned.Selected,
                    },
                loginDeviceGuids = TLConverter.PrepareGUIDArray(loginDeviceIds),
                login = TLConverter.PrepareString( Login),
                nickname = TLConverter.PrepareString( Nickname),
                status = TLConverter.PrepareGUIDArray( Status),
                ipAddress = TLConverter.PrepareString( IpAddress),
            };

            // Base fields are filled in after the specific ones, right before the result is
            // returned.
            InitFilter(result);
            return result;
        }

        /// <summary>
        /// Explicit interface implementation, so Ids is reachable only through an IGUIDListFilter
        /// reference.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get => tournamentGuids;
            set => tournamentGuids = value;
        }

        #region order
        /// <summary>
        /// Returns properties names from filter for order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // Each entry is the name of a public property of this class, in the order given here.
            return new string[]
            {
                "Face",
                "Login",
                "Nickname",
                "Status",
                "IpAddress",
                "CaptchaResult",
                "ThirdPartySoft",
                "WasBanned",
                "LoginDeviceIds"
            };
        }
	    /// <summary>
	    /// Declared inside the order region, but used like the other criteria; GetTransport reads
	    /// it for the banned flag.
	    /// </summary>
	    [FilterCategory]
	    [DisplayText( "Was banned")]
	    public BooleanSelector WasBanned
	    {
		    get => wasBanned;
		    set => wasBanned = value;
	    }

	    /// <summary>
	    /// Read by GetTransport for the fraud filter's captchaResults.
	    /// </summary>
	    [FilterCategory]
	    [DisplayText( "CAPTCHA")]
	    public ListSelector CaptchaResult
	    {
		    get => captchaResult;
		    set => captchaResult = value;
	    }
	    #endregion
    }
}
