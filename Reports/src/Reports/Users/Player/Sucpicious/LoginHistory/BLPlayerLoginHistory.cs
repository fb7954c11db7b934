/*
 * Builds one row of the login history report from a TPlayerLoginHistory record. Its constructor is
 * protected, so only a derived class can create a row. The constructor converts each transport
 * field once into a getter-only property. GUIDs become a short string or an explorer link, and
 * dates become DateTime values. The client and OS ids are looked up in dictionaries, and the
 * status goes through GetTypesSelector. The nickname is combined with the ban, captcha and
 * third-party soft codes into a single NicknamePlayerAttributesValue. GetOrderProperties lists
 * every property once in a fixed column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory
{
  [ClassVersion("1.4")]
  internal class BLPlayerLoginHistory : BLReportBase
  {
    protected BLPlayerLoginHistory([NotNull] TPlayerLoginHistory transport, [NotNull] IServer server)
      : base(transport, server)
    {
      // Formatted with GuidToShortString, matching the device ids shown and typed in the device
      // reports.
      LoginDeviceId = BLHelper.GuidToShortString(transport.loginDeviceId.GetBaseGUID());
      // IpAddress and Location are copied as they are, without PrepareString, unlike Face and
      // IovationCheck.
      IpAddress = transport.ipAddress;
      Location = transport.location;
      LoginDate = transport.loginDate.GetDateTime();
      LogoutDate = transport.logoutDate.GetDateTime();

      var playerId = TLConverter.GetGUID(server, transport.playerId);
      // The link pairs the player GUID, resolved with the server, with the raw login text from the
      // transport.
      PlayerLogin = new PlayerExplorerLink(playerId, transport.playerLogin);

      // Ban info is optional; when the transport has none, null is passed on to the nickname
      // value.
      BLBanInfo ban = transport.banInfo != null ? new BLBanInfo(transport.banInfo) : null;
      BLCaptcha captcha = TLConverter.GetCaptcha(transport.captcha);
      // The third-party soft codes are read as a GUID list and shown as part of the nickname, not
      // as a column of their own.
      var softCodes = transport.thirdPartySoft.GetGUIDsList();
      Nickname = new NicknamePlayerAttributesValue(transport.playerNickname, ban, captcha, softCodes);

      UserAgent = transport.userAgent;
      // The status is resolved against the DYID_LOGIN_TYPE dictionary into a TypesSelector rather
      // than a plain string.
      Status = TLConverter.GetTypesSelector("DYID_LOGIN_TYPE", server, transport.status);
      // Line ends in the description are replaced through StringUtils before display in the memo
      // field.
      Description = StringUtils.ReplaceEndsOfLines(transport.description);
      Face = TLConverter.PrepareString(transport.face);

      // The Iovation device id is converted with ToString and not passed through PrepareString.
      Device = transport.iovationDeviceId.ToString();
      IovationCheck = TLConverter.PrepareString(transport.iovationCheckResult);

      var clientCode = transport.client.GetBaseGUID();
      // The client id has no null check before GetBaseGUID, unlike the operating system below.
      Client = AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[clientCode];

      // When the transport has no operating system, the lookup is skipped and OperatingSystem
      // stays null.
      if (transport.operatingSystem != null)
      {
        var systemCode = transport.operatingSystem.GetBaseGUID();
        OperatingSystem = AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[systemCode];
      }
    }

    [CommonCategory]
    [DisplayText("Device ID")]
    public string LoginDeviceId { get; }

    [CommonCategory]
    [DisplayText("Client")]
    public string Client { get; }

    [DescriptionText("Player ip address")]
    [CommonCategory]
    [DisplayText("IP address")]
    public string IpAddress { get; }

    [CommonCategory]
    [DisplayText("Location")]
    public string Location { get; }

    [CommonCategory]
    [DisplayText("Login date")]
    [DisplayFormatString("G")]
    public DateTime LoginDate { get; }

    [CommonCategory]
    [DisplayText("Logout date")]
    [DisplayFormatString("G")]
    public DateTime LogoutDate { get; }

    [CommonCategory]
    [DisplayText("OS")]
    public string OperatingSystem { get; }

    [CommonCategory]
    [DisplayText("Player")]
    [ShowLinkButton]
    public PlayerExplorerLink PlayerLogin { get; }

    [CommonCategory]
    [DisplayText("Nickname")]
    public NicknamePlayerAttributesValue Nickname { get; }

    [CommonCategory]
    [DisplayText("User agent")]
    public string UserAgent { get; }

    [CommonCategory]
    [DisplayText("Status")]
    public TypesSelector Status { get; }

    [CommonCategory]
    [DisplayText("Description")]
    [MemoString]
    public string Description { get; }

    [CommonCategory]
    [DisplayText("Face")]
    public string Face { get; }

    /// <summary>
    /// Device and IovationCheck both carry the IOVATION feature key and the MemoString attribute.
    /// </summary>
    [Feature(FeatureKeys.IOVATION)]
    [CommonCategory]
    [DisplayText("Iovation device ID")]
    [MemoString]
    public string Device { get; }

    [CommonCategory]
    [DisplayText("Iovation check")]
    [MemoString]
    [Feature(FeatureKeys.IOVATION)]
    public string IovationCheck { get; }

    public override string GetCaption()
    {
      return "Login History";
    }

    /// <summary>
    /// All 15 properties declared above appear here, each exactly once.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(Face), 
        nameof(PlayerLogin), 
        nameof(Nickname), 
        nameof(LoginDate),
        nameof(LogoutDate), 
        nameof(IpAddress), 
        nameof(Device), 
        nameof(Location), 
        nameof(LoginDeviceId), 
        nameof(Client),
        nameof(OperatingSystem), 
        nameof(UserAgent), 
        nameof(Status), 
        nameof(IovationCheck), 
        nameof(Description), 
      };
    }

    /// <summary>
    /// Leaves every property at its default: nulls, and DateTime.MinValue for both dates.
    /// </summary>
    protected BLPlayerLoginHistory()
    { }
  }
}
