/*
 * Describes the search criteria of the poker game sessions report and turns them into a
 * TPokerGameSessionsFilter transport object. The abstract GameSessionsReportFilter holds the
 * criteria as fields and properties. Its InitFilter copies them into a transport filter that a
 * subclass has already created, then hands that filter to the base class to finish. The session id
 * and table settings id are kept out of serialization, so they last only as long as the instance.
 * PlayerPokerGameSessionsReportFilter reuses all of this through PokerGameSessionsReportFilter and
 * changes only which criteria it lists, swapping the player fields for the opponent ones.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
  #region Filters

  abstract class GameSessionsReportFilter : BLReportBaseFilter
  {
    /// <summary>
    /// Marked NonSerialized, so a serialized filter loses the session id; it stays null until
    /// GameSessionId or SetSessionId sets it again.
    /// </summary>
    [NonSerialized] private BLBaseGUID gameSessionId;
    /// <summary>
    /// Also NonSerialized, and no property exposes it: only SetTableSettingsId writes it, and
    /// InitFilter sends it as gameTableSettingsIds.
    /// </summary>
    [NonSerialized] private BLBaseGUID gameTableSettingsId;

    private FaceFilter faces;
    /// <summary>
    /// Stored as a GUID although LoginDeviceIds exposes it as a string; unlike gameSessionId it is
    /// serialized.
    /// </summary>
    private BLBaseGUID loginDeviceIds;

    /// <summary>
    /// The player fields use the HistoryGamer selector keys and the opponent fields below use the
    /// Gamer keys, matching the THistoryGamer and TGamer objects that InitFilter builds for them.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
    private UploadFilterData<string> playerLogin;

    [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
    private UploadFilterData<string> playerNickname;

    [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
    private UploadFilterData<string> opponentLogin;

    [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
    private UploadFilterData<string> opponentNickname;

    /// <summary>
    /// InitFilter does not copy this field; PokerGameSessionsReportFilter.GetTransport reads the
    /// selected wallet ids from it to narrow the game names.
    /// </summary>
    [GamesCurrencySelector (false)]
    private WalletGroupedMultiSelector wallets;
    [BooleanSelector("Finished", "In progress")]
    private BooleanSelector status;
    [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
    private ListSelector operatingSystems;
    [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
    private ListSelector captchaResult;
    [BooleanSelector("Yes", "No")]
    private BooleanSelector wasBanned;

    /// <summary>
    /// Only this constructor sets the default StartDate; the parameterless and serialization
    /// constructors do not set it here, which matters because StartDate carries FromValueRequired.
    /// </summary>
    protected GameSessionsReportFilter(IServer server) : base(server)
    {
      StartDate = GetDefaultRange();
    }

    protected GameSessionsReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
    {
    }

    protected GameSessionsReportFilter()
    {
    }

    [FilterCategory]
    [DisplayText("Session ID")]
    [EditMaskString(EditMaskKeys.NumDashLenReach)]
    public string GameSessionId
    {
      get
      {
        return BLHelper.GuidToShortString(gameSessionId);
      }
      set
      {
        // Null clears the id; any other string goes to the BLBaseGUID constructor, whose parsing
        // decides what is accepted.
        gameSessionId = value != null ? new BLBaseGUID(value) : null;
      }
    }

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin
    {
      get
      {
        return playerLogin;
      }
      set
      {
        playerLogin = value;
      }
    }

    [FilterCategory]
    [DisplayText("Nickname")]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<string> PlayerNickname
    {
      get
      {
        return playerNickname;
      }
      set
      {
        playerNickname = value;
      }
    }

    [FilterCategory]
    [DisplayText("Face")]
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

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> OpponentLogin
    {
      get { return opponentLogin; }
      set { opponentLogin = value; }
    }

    [FilterCategory]
    [DisplayText("Nickname")]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<string> OpponentNickname
    {
      get { return opponentNickname; }
      set { opponentNickname = value; }
    }

    /// <summary>
    /// Both date criteria are ranges, but only this one is marked FromValueRequired, so the lower
    /// start bound is required while Finish date has no such mark.
    /// </summary>
    [FilterCategory]
    [DisplayText("Start date")]
    [FromValueRequired]
    public BLDateTimeRange StartDate
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Finish date")]
    public BLDateTimeRange FinishDate
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Name")]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    public string TableNameMask
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Rake")]
    [EditMaskString(EditMaskKeys.NumDigitsDot)]
    public BLDecimalRange Rake
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("High stake")]
    [EditMaskString(EditMaskKeys.NumDigitsDot)]
    public BLDecimalRange HighStake
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Currency")]
    public WalletGroupedMultiSelector Wallets
    {
      get { return wallets; }
      set { wallets = value; }
    }

    [FilterCategory]
    [DisplayText("Status")]
    public BooleanSelector Status
    {
      get { return status; }
      set { status = value; }
    }

    [FilterCategory]
    [DisplayText("IP address")]
    [EditMaskString(EditMaskKeys.IpAddress)]
    [InPlaceValidation]
    public string IpAddress
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Device ID")]
    [EditMaskString(EditMaskKeys.NumDashLenReach)]
    public string LoginDeviceIds
    {
      // Uses the same string and GUID conversion as GameSessionId, backed by loginDeviceIds.
      get
      {
        return BLHelper.GuidToShortString(loginDeviceIds);
      }
      set
      {
        loginDeviceIds = value != null ? new BLBaseGUID(value) : null;
      }
    }

    [FilterCategory]
    [DisplayText("Clients")]
    public SessionClientSelector Clients
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("OS")]
    public ListSelector OperatingSystems
    {
      get { return operatingSystems; }
      set { operatingSystems = value; }
    }

    [FilterCategory]
    [DisplayText("Hand #")]
    [EditMaskString(EditMaskKeys.NumLeadingZeroAllowed)]
    public long? Hand
    {
      get;
      set;
    }
    
    [FilterCategory]
    [DisplayText("CAPTCHA")]
    public ListSelector CaptchaResult
    {
      get { return captchaResult; }
      set { captchaResult = value; }
    }

    [FilterCategory]
    [DisplayText("3rd-party soft")]
    public ThirdPartySoftSelector ThirdPartySoft
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Was banned")]
    public BooleanSelector WasBanned
    {
      get { return wasBanned; }
      set { wasBanned = value; }
    }

    /// <summary>
    /// Alias of HighStake with the same attributes: both read and write the one auto-property, so
    /// InitFilter's read of HighStake sees a value set through either name. The order lists name
    /// HighStakes.
    /// </summary>
    [FilterCategory]
    [DisplayText("High stake")]
    [EditMaskString(EditMaskKeys.NumDigitsDot)]
    public BLDecimalRange HighStakes
    {
      get
      {
        return HighStake;
      }
      set
      {
        HighStake = value;
      }
    }

    [FilterCategory]
    [DisplayText("Win/Loss")]
    public BLDecimalRange WinLoss
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("Tags")]
    [Feature(FeatureKeys.TAGS)]
    public TagTokenFilter Tags
    {
      get;
      set;
    }

    [FilterCategory]
    [DisplayText("BBJ")]
    [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
    [EditMaskString(EditMaskKeys.NotNullAlphaNumDashLenWo)]
    public string JackpotName
    {
      get;
      set;
    }

    /// <summary>
    /// Called only from the server constructor to seed StartDate.
    /// </summary>
    private static BLDateTimeRange GetDefaultRange()
    {
      return BLDateTimeRange.CreateDefaultRange();
    }

    /// <summary>
    /// Stores the id directly as a GUID, skipping the string conversion in GameSessionId; the value
    /// is not serialized.
    /// </summary>
    public void SetSessionId(BLBaseGUID gameSessionId)
    {
      this.gameSessionId = gameSessionId;
    }

    public void SetTableSettingsId(BLBaseGUID gameTableSettingsId)
    {
      this.gameTableSettingsId = gameTableSettingsId;
    }

    /// <summary>
    /// Copies every criterion into the transport filter the caller created, then lets the base
    /// class finish it. Status, WasBanned and Tags must be set beforehand, because their members
    /// are read here with no null check.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast throws InvalidCastException for any other transport type, so callers must pass a
      // TPokerGameSessionsFilter.
      TPokerGameSessionsFilter transport = (TPokerGameSessionsFilter) baseFilter;

      transport.faces = TLConverter.PrepareNetworkNamesArray(faces);
      transport.gameSessionIds = TLConverter.PrepareGUIDArray(gameSessionId);
      transport.gameTableSettingsIds = TLConverter.PrepareGUIDArray(gameTableSettingsId);
      transport.startDate = TLConverter.PrepareDateRange(StartDate, false);
      transport.finishDate = TLConverter.PrepareDateRange(FinishDate, false);
      transport.tableNameMask = TLConverter.PrepareString(TableNameMask);
      transport.finished = Status.Selected;
      transport.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
      transport.clients = TLConverter.PrepareGUIDArray(Clients);
      transport.operatingSystems = TLConverter.PrepareGUIDArray(OperatingSystems);
      transport.hand = Hand;
      transport.highStake = TLConverter.PrepareDecimalRange(HighStake);
      transport.rake = TLConverter.PrepareDecimalRange(Rake);

      // The CAPTCHA result, third-party soft and ban state go into a new TFraudFilter on each call
      // instead of onto the transport directly.
      transport.fraudFilter = new TFraudFilter()
      {
        captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
        thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
        banned = WasBanned.Selected
      };

      // Tags are passed through as they are, with no TLConverter step.
      transport.tags = Tags.Tags;
      transport.jackpotName = TLConverter.PrepareString(JackpotName);
      transport.winLoss = TLConverter.PrepareDecimalRange(WinLoss);

      transport.ipAddress = TLConverter.PrepareString(IpAddress);
      // Each upload filter gets a fresh transport object, which SetUploadFilterData then fills
      // from the matching property; the player pair uses the history types and the opponent pair
      // uses the gamer types.
      transport.login = new THistoryGamerLogin();
      SetUploadFilterData(PlayerLogin, transport.login);
      transport.nickname = new THistoryGamerNickname();
      SetUploadFilterData(PlayerNickname, transport.nickname);
      transport.opponentLogin = new TGamerLogin();
      SetUploadFilterData(OpponentLogin, transport.opponentLogin);
      transport.opponentNickname = new TGamerNickname();
      SetUploadFilterData(OpponentNickname, transport.opponentNickname);
      // The base call runs last, after every report-specific field is set, and its result is what
      // InitFilter returns.
      return base.InitFilter(transport);
    }
  }
  #endregion

  #region PlayerFilter

  /// <summary>
  /// Inherits all the criteria, the Games and Attributes selectors, and the transport building from
  /// PokerGameSessionsReportFilter; it overrides only the property list.
  /// </summary>
  [Serializable]
  [Paging]
  [ClassVersion("1.1")]
  class PlayerPokerGameSessionsReportFilter : PokerGameSessionsReportFilter
  {
    protected PlayerPokerGameSessionsReportFilter()
    {
    }

    protected PlayerPokerGameSessionsReportFilter(IServer server) : base(server)
    {
    }

    protected PlayerPokerGameSessionsReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
    {
    }

    /// <summary>
    /// Returns 22 names: the parent's list without Face, with OpponentNickname and OpponentLogin in
    /// place of PlayerNickname and PlayerLogin. The names are plain strings, so renaming a property
    /// means updating it here by hand.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[]
      {
        "StartDate",
        "FinishDate",
        "Wallets",
        "Games",
        "HighStakes",
        "TableNameMask",
        "Attributes",
        "Tags",
        "JackpotName",
        "Hand",
        "OpponentNickname",
        "OpponentLogin",
        "WinLoss",
        "Rake",
        "CaptchaResult",
        "ThirdPartySoft",
        "WasBanned",
        "GameSessionId",
        "IpAddress",
        "Clients",
        "OperatingSystems",
        "Status"
      };
    }
  }
  #endregion
}
