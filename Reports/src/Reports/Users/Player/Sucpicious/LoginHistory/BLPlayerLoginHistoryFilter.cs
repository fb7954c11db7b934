/*
 * Translates the player login-history filter, as edited through its attributed properties, into a
 * TPlayerLoginHistoryFilter transport object. GetTransport creates the transport with the login
 * date range and hands it to InitFilter. InitFilter copies every other criterion through
 * TLConverter helpers, then lets the base filter add its own part to the same object. The player
 * ID list comes in through Ids from the IGUIDListFilter side and, unlike the other criteria, is
 * left out of serialization.
 */
#region

using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;

[Serializable]
[Paging]
[ClassVersion("1.3")]
internal class BLPlayerLoginHistoryFilter : Base.BLReportBaseFilter, IGUIDListFilter
{
    private string                     description;
    private long?                     deviceId;
    private string                     ipAddress;
    /// <summary>
    /// Held as a single GUID even though the name is plural; LoginDeviceIds converts it to and from
    /// its short string form.
    /// </summary>
    private BLBaseGUID?           loginDeviceIds;
    private BLDateTimeRange?      loginDate;
    [DictionarySelector("DYID_LOGIN_TYPE", true)]
    private ListSelector?         loginType;
    private BLDateTimeRange?      logoutDate;
    [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
    private ListSelector?         operatingSystems;
    /// <summary>
    /// Not serialized, so a deserialized filter carries no player list until Ids is assigned again.
    /// </summary>
    [NonSerialized]
    private BLGUIDList? playerIds;
    private string?              userAgent;
    [BooleanSelector("Yes", "No")]
    private BooleanSelector?          wasBanned;
    private SessionClientSelector?   clients;
    private FaceFilter?               faces;
    [DictionarySelector("DYID_CAPTCHA_RESULT", true)] private ListSelector? captchaResult;

    public BLPlayerLoginHistoryFilter(IServer server) :
        base(server)
    {
    }

    public BLPlayerLoginHistoryFilter(SerializationInfo si, StreamingContext ctx) :
        base(si, ctx)
    {
    }

    protected BLPlayerLoginHistoryFilter()
    {
    }

    /// <summary>
    /// loginDate is set in the initializer, before InitFilter runs. InitFilter never touches
    /// loginDate; only BLLoginHistoryFilter sets it again, from its own login date period.
    /// </summary>
    public override object? GetTransport()
    {
        var     nativeFilter = new TPlayerLoginHistoryFilter {loginDate = TLConverter.PrepareDateRange(loginDate)};
        // InitFilter fills this same object in place, so its return value is not needed here.
        InitFilter(nativeFilter);

        return nativeFilter;
    }

    protected override TBaseFilter? InitFilter(TBaseFilter? baseFilter)
    {
        // The cast relies on the caller passing a TPlayerLoginHistoryFilter, as GetTransport does;
        // a different TBaseFilter subtype makes it throw InvalidCastException.
        var nativeFilter = (TPlayerLoginHistoryFilter?)baseFilter;
        nativeFilter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
        nativeFilter.clients        = TLConverter.PrepareGUIDArray(clients);
        // A blank or whitespace-only IP address or user agent is skipped, so the transport keeps
        // the value it was created with instead of receiving a string such as "  ".
        if (!StringUtils.IsTrimmedEmptyString(ipAddress))
        {
            nativeFilter.ipAddress = ipAddress;
        }
        if (!StringUtils.IsTrimmedEmptyString(userAgent))
        {
            nativeFilter.userAgent = userAgent;
        }
        nativeFilter.logoutDate                =  TLConverter.PrepareDateRange(logoutDate);
        nativeFilter.operatingSystems          =  TLConverter.PrepareGUIDArray(operatingSystems);
        nativeFilter.playerIds                 =  TLConverter.PrepareGUIDArray(playerIds);
        nativeFilter.loginType                 =  TLConverter.PrepareGUIDArray(loginType);
        nativeFilter.description               =  TLConverter.PrepareString(description);
        nativeFilter.faces                     =  TLConverter.PrepareNetworkNamesArray(faces);
        // The Iovation device ID is copied without conversion, so a null DeviceId stays null on
        // the transport.
        nativeFilter.iovationDeviceId          =  deviceId;
        // CAPTCHA results, third-party software and the ban flag go into a nested TFraudFilter
        // rather than onto the top-level transport; the ban flag is read from WasBanned.Selected.
        nativeFilter.fraudFilter = new TFraudFilter
        {
            captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
            thirdPartySoft = TLConverter.PrepareGUIDArray(ThirdPartySoft),
            banned = WasBanned.Selected
        };
        
        // The base filter adds its criteria last, after all report-specific fields are set.
        return base.InitFilter(baseFilter);
    }

    [FilterCategory]
    [DisplayText("Device ID")]
    [EditMaskString(EditMaskKeys.Id)]
    public string? LoginDeviceIds
    {
        get => BLHelper.GuidToShortString(loginDeviceIds);
        // A null string clears the device filter; any other string is wrapped in a new BLBaseGUID,
        // and that type does the parsing.
        set => loginDeviceIds= value != null ? new BLBaseGUID(value) : null;
    }

    [FilterCategory]
    [DisplayText("Clients")]
    public SessionClientSelector? Clients
    {
        get => clients;
        set => clients = value;
    }

    [DescriptionText("Player ip address")]
    [FilterCategory]
    [DisplayText("IP address")]
    [EditMaskString(EditMaskKeys.IPAddressType)]
    [InPlaceValidation]
    public string? IpAddress
    {
        get => ipAddress;
        set => ipAddress = value;
    }

    [FilterCategory]
    [DisplayText("Login date")]
    public BLDateTimeRange? LoginDate
    {
        get => loginDate;
        set => loginDate = value;
    }

    [FilterCategory]
    [DisplayText("Logout date")]
    public BLDateTimeRange? LogoutDate
    {
        get => logoutDate;
        set => logoutDate = value;
    }

    [FilterCategory]
    [DisplayText("OS")]
    public ListSelector? OperatingSystems
    {
        get => operatingSystems;
        set => operatingSystems = value;
    }

    [FilterCategory]
    [DisplayText("User agent")]
    [EditMaskString(EditMaskKeys.Text)]
    public string? UserAgent
    {
        get => userAgent;
        set => userAgent = value;
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector? LoginType
    {
        get => loginType;
        set => loginType = value;
    }

    [FilterCategory]
    [DisplayText("Description")]
    [EditMaskString(EditMaskKeys.Description)]
    public string? Description
    {
        get => description;
        set => description = value;
    }

    [FilterCategory]
    [DisplayText("Face")]
    public FaceFilter? Faces
    {
        get => faces;
        set => faces = value;
    }

    [FilterCategory]
    [DisplayText("Iovation device ID")]
    [Feature(FeatureKeys.IOVATION)]
    public long? DeviceId
    {
        get => deviceId;
        set => deviceId = value;
    }

    [FilterCategory]
    [DisplayText("CAPTCHA")]
    public ListSelector? CaptchaResult
    {
        get => captchaResult;
        set => captchaResult = value;
    }

    /// <summary>
    /// Unlike the other criteria, this one has no explicit backing field; InitFilter reads it
    /// through the property into the fraud filter.
    /// </summary>
    [FilterCategory]
    [DisplayText("3rd-party soft")]
    public ThirdPartySoftSelector? ThirdPartySoft { get; set; }

    [FilterCategory]
    [DisplayText("Was banned")]
    public BooleanSelector? WasBanned
    {
        get => wasBanned;
        set => wasBanned = value;
    }

    /// <summary>
    /// Assigned through IGUIDListFilter; it has no display attributes and does not appear in
    /// GetOrderProperties.
    /// </summary>
    public BLGUIDList? Ids
    {
        get => playerIds;
        set => playerIds = value;
    }

    public override string[] GetOrderProperties()
    {
        // The strings are matched to property names, so they must stay identical to them; Ids is
        // not listed.
        return new[]
               {
                   "LoginDate", "LogoutDate", "Faces", "IpAddress", "DeviceId", "LoginDeviceIds", "Clients", "OperatingSystems", "UserAgent", "LoginType", "Description", "CaptchaResult",
                   "ThirdPartySoft", "WasBanned"
               };
    }
}
