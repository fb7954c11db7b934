/*
 * Turns one transport record of an online player into a read-only report row. The constructor
 * converts every transport field once: money amounts, cleaned strings, dictionary and cache
 * lookups, GUIDs and times. The properties then only return the stored values, with the attributes
 * that set their grid captions and formats. GetOrderProperties fixes the column order. The class
 * also implements IDataForBunUnbanAction, so the ban and unban actions in this folder can pass the
 * rows straight to their logic classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
  [ClassVersion("1.7")]
  internal class BLOnlinePlayer : BLReportBase, IDataForBunUnbanAction
  {
    private readonly Money bet;
    private readonly string client;
    private readonly string currency;
    private readonly TimeSpan elapsedTime;
    private readonly string email;
    private readonly string face;
    private readonly Money gainLoss;
    private readonly string gameName;
    private readonly string gameType;
    private readonly string ipAddress;
    private readonly string login;
    private readonly string operatingSystemType;
    private readonly Money payout;
    private readonly BLGUID playerGuid;
    private readonly TypesSelector sessionType;
    private readonly int shortId;
    private readonly DateTime startTime;
    private readonly string userAgent;
    private readonly BLBanInfo banInfo;

    /// <summary>
    /// Every lookup here runs against the given server's session cache and dictionaries, so the
    /// server must be ready before any row is built.
    /// </summary>
    public BLOnlinePlayer(TOnlinePlayer transport, Com.Torsatra.ServiceManager.BizLogic.IServer server)
      : base(transport, server)
    {
      this.bet = TLConverter.GetMoney(transport.bet, false);
      // The captcha is not stored. It only sets HasCaptcha and feeds the nickname value below.
      BLCaptcha captcha = TLConverter.GetCaptcha(transport.captcha);
      this.LoginDeviceId = Com.Torsatra.ServiceManager.BizLogic.BLHelper.GuidToShortString(TLConverterBase.GetBaseGUID(transport.loginDeviceId));
      this.HasCaptcha = captcha != null;
      // Currency stays null when the transport has none. Otherwise the wallet GUID is resolved to
      // a currency code through this server's session cache.
      if (transport.currency != null)
        this.currency = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.currency));
      // The transport gives milliseconds, so for example 90000 becomes 1 minute 30 seconds.
      this.elapsedTime = TimeSpan.FromMilliseconds(transport.elapsedTime);
      this.email = TLConverter.PrepareString(transport.email);
      this.face = TLConverter.PrepareString(transport.face);
      this.gainLoss = TLConverter.GetMoney(transport.gainLoss, false);
      // A null ban record stays null, and this same value goes into both BanInfo and Nickname.
      this.banInfo = transport.banInfo == null ? null : new BLBanInfo(transport.banInfo);
      this.gameName = TLConverter.PrepareString(transport.gameName);
      this.gameType = TLConverter.PrepareString(transport.gameType);
      // Several addresses are joined one per line, which is why IpAddress is marked as a memo
      // string. With no addresses the field stays null.
      if (!CollectionUtils.IsEmpty<string>(transport.ipAddresses))
        this.ipAddress = string.Join("\n", transport.ipAddresses);
      this.login = TLConverter.PrepareString(transport.login);
      string nickname = TLConverter.PrepareString(transport.nickname);
      // The jackpot flag is set only for a strictly positive payout, so a zero payout leaves it
      // false.
      bool hasJackpotPayout = TLConverter.GetDecimal(transport.jackpotPayout) > Decimal.Zero;
      List<BLBaseGUID> guidsList = TLConverterBase.GetGUIDsList(transport.thirdPartySoft);
      // Nickname bundles the nickname with the ban record, captcha, third-party software GUIDs and
      // the jackpot flag, so one cell can show all of these.
      this.Nickname = new NicknamePlayerAttributesValue(nickname, this.banInfo, captcha, (IEnumerable<BLBaseGUID>) guidsList, hasJackpotPayout, false);
      // The OS name is looked up only when the transport carries a type GUID; otherwise it stays
      // null.
      if (transport.operatingSystemType != null)
      {
        BLBaseGUID baseGuid = TLConverterBase.GetBaseGUID(transport.operatingSystemType);
        this.operatingSystemType = AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[baseGuid];
      }
      this.payout = TLConverter.GetMoney(transport.payout, false);
      this.playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
      this.sessionType = TLConverter.GetTypesSelector("DYID_ONLINE_PLAYERS_SESSION_TYPE", server, transport.sessionType);
      this.shortId = transport.shortId;
      this.startTime = TLConverterBase.GetDateTime(transport.startTime);
      // Unlike the other strings, the user agent is stored as received, without PrepareString.
      this.userAgent = transport.userAgent;
      BLBaseGUID clientGuid = TLConverterBase.GetBaseGUID(transport.client);
      // The client name is looked up with no null check on the transport value, unlike currency
      // and OS.
      this.client = AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[clientGuid];
    }

    [CommonCategory]
    [DisplayText("Bet")]
    [EditMaskString(EditMaskKeys.DecimalMask)]
    public Money Bet
    {
      get
      {
        return this.bet;
      }
    }

    [CommonCategory]
    [DisplayText("Device ID")]
    public string LoginDeviceId { get; }

    [CommonCategory]
    [DisplayText("Client")]
    public string Client
    {
      get
      {
        return this.client;
      }
    }

    [CommonCategory]
    [DisplayText("Currency")]
    public string Currency
    {
      get
      {
        return this.currency;
      }
    }

    [CommonCategory]
    [DisplayText("Elapsed time")]
    public TimeSpan ElapsedTime
    {
      get
      {
        return this.elapsedTime;
      }
    }

    [CommonCategory]
    [DisplayText("Email")]
    public string Email
    {
      get
      {
        return this.email;
      }
    }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face
    {
      get
      {
        return this.face;
      }
    }

    [CommonCategory]
    [DisplayText("Gain/Loss")]
    [EditMaskString(EditMaskKeys.DecimalMask)]
    public Money GainLoss
    {
      get
      {
        return this.gainLoss;
      }
    }

    [CommonCategory]
    [DisplayText("Game name")]
    public string GameName
    {
      get
      {
        return this.gameName;
      }
    }

    [CommonCategory]
    [DisplayText("Game type")]
    public string GameType
    {
      get
      {
        return this.gameType;
      }
    }

    [CommonCategory]
    [DisplayText("IP address")]
    [MemoString]
    public string IpAddress
    {
      get
      {
        return this.ipAddress;
      }
    }

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink Login
    {
      get
      {
        // A new link object is built on each read, pairing the player GUID with the login text.
        return new PlayerExplorerLink(this.playerGuid, this.login, true);
      }
    }

    [CommonCategory]
    [DisplayText("Nickname")]
    public NicknamePlayerAttributesValue Nickname { get; }

    /// <summary>
    /// It has no display attributes and is not in GetOrderProperties, so it is used in code only
    /// and not shown as a column.
    /// </summary>
    public bool HasCaptcha { get; }

    [CommonCategory]
    [DisplayText("OS")]
    public string OperatingSystemType
    {
      get
      {
        return this.operatingSystemType;
      }
    }

    [CommonCategory]
    [DisplayText("Win")]
    [EditMaskString(EditMaskKeys.DecimalMask)]
    public Money Payout
    {
      get
      {
        return this.payout;
      }
    }

    [CommonCategory]
    [DisplayText("Session type")]
    public TypesSelector SessionType
    {
      get
      {
        return this.sessionType;
      }
    }

    [CommonCategory]
    [DisplayText("Short ID")]
    [DisplayFormatString("#########")]
    public int ShortId
    {
      get
      {
        return this.shortId;
      }
    }

    [CommonCategory]
    [DisplayText("Start time")]
    [DisplayFormatString("G")]
    public DateTime StartTime
    {
      get
      {
        return this.startTime;
      }
    }

    [CommonCategory]
    [DisplayText("User agent")]
    public string UserAgent
    {
      get
      {
        return this.userAgent;
      }
    }

    /// <summary>
    /// It is used by code only, not shown as a column; the grid shows ban state through Nickname.
    /// </summary>
    public BLBanInfo BanInfo
    {
      get
      {
        return this.banInfo;
      }
    }

    public override string GetCaption()
    {
      return "Player " + this.login;
    }

    /// <summary>
    /// Each name must match a property name exactly. The 19 entries set the column order;
    /// HasCaptcha, BanInfo and the interface members are left out.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new string[19]
      {
        "Face",
        "ShortId",
        "Login",
        "Nickname",
        "Email",
        "SessionType",
        "LoginDeviceId",
        "Client",
        "OperatingSystemType",
        "Currency",
        "GameType",
        "GameName",
        "IpAddress",
        "StartTime",
        "ElapsedTime",
        "Bet",
        "Payout",
        "GainLoss",
        "UserAgent"
      };
    }

    /// <summary>
    /// This constructor leaves every field at its default, so Login, Client and the other
    /// properties return null or zero.
    /// </summary>
    protected BLOnlinePlayer()
    {
    }

    /// <summary>
    /// The raw login for the ban logic, unlike the Login property, which returns a link.
    /// </summary>
    public string PlayerLogin
    {
      get
      {
        return this.login;
      }
    }

    /// <summary>
    /// These two values are constants, so the ban logic always sees an open, started session for
    /// these rows.
    /// </summary>
    public bool IsSessionClosed
    {
      get
      {
        return false;
      }
    }

    public bool IsStarted
    {
      get
      {
        return true;
      }
    }

    public BLBaseGUID PlayerId
    {
      get
      {
        return this.playerGuid;
      }
    }

    /// <summary>
    /// EntityId is this row's own Guid from the base class, while PlayerId is the player's GUID.
    /// </summary>
    public BLBaseGUID EntityId
    {
      get
      {
        return this.Guid;
      }
    }

    /// <summary>
    /// The game name doubles as the environment name given to the ban logic.
    /// </summary>
    public string EnvironmentName
    {
      get
      {
        return this.gameName;
      }
    }

    /// <summary>
    /// An explicit implementation, so this Server is reached only through the interface and simply
    /// returns the base class's Server.
    /// </summary>
    Com.Torsatra.ServiceManager.BizLogic.IServer IDataForBunUnbanAction.Server
    {
      get
      {
        return this.Server;
      }
    }
  }
}
