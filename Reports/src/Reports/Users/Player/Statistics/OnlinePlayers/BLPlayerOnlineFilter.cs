/*
 * Collects the online players report's filter choices and turns them into one TPlayersOnlineFilter
 * request: game names for each game family, OS, session type, session client, device and wallet
 * selectors, plus the player criteria inherited from BLPlayerFilterBase. Each selector lives in a
 * private field behind a plain get/set property carrying display and category attributes, and
 * GetOrderProperties fixes their on-screen order. GetTransport reads the wallet selection first,
 * narrows every game-family selector to those wallets, copies the remaining values into the
 * request, fills the four player criteria objects and finishes with InitFilter. The Device ID
 * property converts between the short GUID text and a stored BLBaseGUID, so it matches the
 * report's Device ID column.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
  /// <summary>
  /// Filter for the online players report; GetTransport turns it into a TPlayersOnlineFilter
  /// request.
  /// </summary>
  [Paging]
  [Serializable]
  [ClassVersion("1.32")]
  internal class BLPlayerOnlineFilter : BLPlayerFilterBase
  {
    /// <summary>
    /// Each game-family selector is asked for its names or ids through the wallet selection in
    /// GetTransport, not sent as it stands.
    /// </summary>
    private CasinoGamesFilter casinoGameNames;
    private ChineseGamesFilter chinesePokerGameNames;
    private string gameNameMask;
    /// <summary>
    /// The OS list draws on the same DYID_OPERATING_SYSTEM_TYPE dictionary that BLOnlinePlayer uses
    /// to turn a row's OS GUID into text.
    /// </summary>
    [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
    private ListSelector operatingSystems;
    private PokerGamesMultiSelector pokerGameNames;
    private RummyGamesMultiSelector rummyGameNames;
    /// <summary>
    /// Unlike the other game families, remote games are sent as GUIDs from GetGameIds, and they go
    /// through PrepareGuidArray rather than PrepareGUIDArray.
    /// </summary>
    private RemoteGamesFilter remoteGameGuids;
    /// <summary>
    /// GetTransport casts this to IBaseMultiSelector&lt;BLBaseGUID&gt; so that the GUID overload of
    /// PrepareGUIDArray is chosen.
    /// </summary>
    private SessionClientSelector sessionClientType;
    /// <summary>
    /// The same session type dictionary backs the report's Session type column, which the ban and
    /// unban actions test against tournament, Poker and Chinese sessions.
    /// </summary>
    [DictionarySelector("DYID_ONLINE_PLAYERS_SESSION_TYPE", true)]
    private ListSelector sessionType;
    /// <summary>
    /// Its selection is read before any game list is built, because every game family is narrowed
    /// by it.
    /// </summary>
    [GamesCurrencySelector(false)]
    private WalletGroupedMultiSelector wallets;
    /// <summary>
    /// Holds a single device GUID, although the property is plural and the request field is an
    /// array.
    /// </summary>
    private BLBaseGUID loginDeviceIds;

    protected BLPlayerOnlineFilter(Com.Torsatra.ServiceManager.BizLogic.IServer server)
      : base(server)
    {
    }

    /// <summary>
    /// Leaves all field restoration to the base serialization constructor; no field of this class
    /// is read here.
    /// </summary>
    protected BLPlayerOnlineFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
      : base(si, ctx)
    {
    }

    /// <summary>
    /// Leaves every selector field null, so they must be assigned before GetTransport is called.
    /// </summary>
    protected BLPlayerOnlineFilter()
    {
    }

    /// <summary>
    /// Game name lists for each game family are narrowed to the chosen wallets, so selectedIds is
    /// read once and shared. This expects every selector field to be non-null, or a
    /// NullReferenceException follows.
    /// </summary>
    public override object GetTransport()
    {
      // This one list feeds five calls: the casino, Chinese poker, poker, rummy and remote game
      // lookups.
      System.Collections.Generic.IReadOnlyList<Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID> selectedIds = this.wallets.GetSelectedIds();
      // The single device GUID is sent as an array, the full name goes into fullNameMask, and the
      // player groups carry the selected GUIDs with both inclusion flags copied from the same
      // PlayerGroups value.
      TPlayersOnlineFilter transport = new TPlayersOnlineFilter() { casinoGameNames = this.casinoGameNames.GetGameNames(selectedIds).ToArray<string>(), chinesePokerGameNames = this.chinesePokerGameNames.GetGameNames(selectedIds).ToArray<string>(), gameNameMask = TLConverter.PrepareString(this.gameNameMask), operatingSystems = TLConverter.PrepareGUIDArray(this.operatingSystems), pokerGameNames = this.pokerGameNames.GetGameNames(selectedIds).ToArray<string>(), rummyGameNames = this.rummyGameNames.GetGameNames(selectedIds).ToArray<string>(), remoteGames = TLConverter.PrepareGuidArray(this.remoteGameGuids.GetGameIds(selectedIds)), loginDeviceIds = TLConverter.PrepareGUIDArray(this.loginDeviceIds), sessionClientTypes = TLConverter.PrepareGUIDArray((IBaseMultiSelector<BLBaseGUID>) this.sessionClientType), sessionTypes = TLConverter.PrepareGUIDArray(this.sessionType), firstName = TLConverter.PrepareString(this.FirstName), lastName = TLConverter.PrepareString(this.LastName), fullNameMask = TLConverter.PrepareString(this.FullName), ipAddress = TLConverter.PrepareString(this.IpAddress), networkNames = TLConverter.PrepareNetworkNamesArray(this.NetworkNames), playerGroups = new TPlayerGroups() { playerGroupGuids = TLConverter.PrepareGUIDArray(this.PlayerGroups), permanentlyIncludedInGroups = this.PlayerGroups.PermanentlyIncludedInGroups, permanentlyExcludedFromGroups = this.PlayerGroups.PermanentlyExcludedFromGroups } };
      // Each player criterion gets a fresh transport object before SetUploadFilterData fills it
      // from the matching filter value.
      transport.playerLogin = new TPlayerLogin();
      // The order of the four pairs does not matter, since each criterion writes only into its own
      // new transport object.
      this.SetUploadFilterData(this.AccountMask, transport.playerLogin);
      transport.playerNickName = new TPlayerNickName();
      this.SetUploadFilterData(this.NickName, transport.playerNickName);
      transport.playerEmail = new TPlayerEmail();
      this.SetUploadFilterData(this.Email, transport.playerEmail);
      transport.playerShortId = new TPlayerShortId();
      this.SetUploadFilterData(this.ShortId, transport.playerShortId);
      // InitFilter is applied last so that the base fields are set on the finished transport.
      return this.InitFilter(transport);
    }

    /// <summary>
    /// The casino and remote properties name one feature key each, while poker, Chinese poker and
    /// rummy combine a ring-games key and a tournaments key with FeatureOperator.Or.
    /// </summary>
    [FilterCategory]
    [DisplayText("Casino game")]
    [Feature(FeatureKeys.CASINO_BASE)]
    public CasinoGamesFilter CasinoGameNames
    {
      get
      {
        return this.casinoGameNames;
      }
      set
      {
        this.casinoGameNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Chinese poker game")]
    [Feature(FeatureOperator.Or, FeatureKeys.CHINESE_POKER_RING_GAMES, FeatureKeys.CHINESE_POKER_TOURNAMENTS)]
    public ChineseGamesFilter ChinesePokerGameNames
    {
      get
      {
        return this.chinesePokerGameNames;
      }
      set
      {
        this.chinesePokerGameNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Game name")]
    [EditMaskString(EditMaskKeys.TextMask)]
    public string GameNameMask
    {
      get
      {
        return this.gameNameMask;
      }
      set
      {
        this.gameNameMask = value;
      }
    }

    [FilterCategory]
    [DisplayText("OS")]
    public ListSelector OperatingSystems
    {
      get
      {
        return this.operatingSystems;
      }
      set
      {
        this.operatingSystems = value;
      }
    }

    [FilterCategory]
    [DisplayText("Poker game")]
    [Feature(FeatureOperator.Or, FeatureKeys.POKER_RING_GAMES, FeatureKeys.POKER_TOURNAMENTS)]
    public PokerGamesMultiSelector PokerGameNames
    {
      get
      {
        return this.pokerGameNames;
      }
      set
      {
        this.pokerGameNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Rummy game")]
    [Feature(FeatureOperator.Or, FeatureKeys.RUMMY_RING_GAMES, FeatureKeys.RUMMY_TOURNAMENTS)]
    public RummyGamesMultiSelector RummyGameNames
    {
      get
      {
        return this.rummyGameNames;
      }
      set
      {
        this.rummyGameNames = value;
      }
    }

    [FilterCategory]
    [DisplayText("Remote game")]
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public RemoteGamesFilter RemoteGameGuids
    {
      get
      {
        return this.remoteGameGuids;
      }
      set
      {
        this.remoteGameGuids = value;
      }
    }

    /// <summary>
    /// Takes and shows the short GUID form that the report's Device ID column displays. Null clears
    /// the filter; any other text goes straight to the BLBaseGUID constructor.
    /// </summary>
    [FilterCategory]
    [DisplayText("Device ID")]
    [EditMaskString(EditMaskKeys.GUID)]
    public string LoginDeviceIds
    {
      get
      {
        // Returns the stored GUID in short form, so a value copied from a report row's Device ID
        // cell reads back the way it was entered.
        return Com.Torsatra.ServiceManager.BizLogic.BLHelper.GuidToShortString(this.loginDeviceIds);
      }
      set
      {
        // Only one device can be held; setting a new value replaces the old one instead of adding
        // to it.
        this.loginDeviceIds = value != null ? new BLBaseGUID(value) : null;
      }
    }

    [FilterCategory]
    [DisplayText("Client")]
    public SessionClientSelector SessionClientType
    {
      get
      {
        return this.sessionClientType;
      }
      set
      {
        this.sessionClientType = value;
      }
    }

    [FilterCategory]
    [DisplayText("Session type")]
    public ListSelector SessionType
    {
      get
      {
        return this.sessionType;
      }
      set
      {
        this.sessionType = value;
      }
    }

    /// <summary>
    /// Only this property names the MULTIPLE_GENERAL_WALLETS feature key, but GetTransport reads
    /// the wallet selection in every case.
    /// </summary>
    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public WalletGroupedMultiSelector Wallets
    {
      get
      {
        return this.wallets;
      }
      set
      {
        this.wallets = value;
      }
    }

    /// <summary>
    /// Display order of the filter fields, including those inherited from BLPlayerFilterBase. Names
    /// must match the property names.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      // Eleven names come from this class and ten from BLPlayerFilterBase; the declared size 21
      // must equal the number of names, or the code does not compile.
      return new string[21]
      {
        "SessionType",
        "NetworkNames",
        "LoginDeviceIds",
        "SessionClientType",
        "OperatingSystems",
        "Wallets",
        "CasinoGameNames",
        "PokerGameNames",
        "ChinesePokerGameNames",
        "RummyGameNames",
        "RemoteGameGuids",
        "GameNameMask",
        "AccountMask",
        "NickName",
        "ShortId",
        "Email",
        "FullName",
        "FirstName",
        "LastName",
        "IpAddress",
        "PlayerGroups"
      };
    }
  }
}
