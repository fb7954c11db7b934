/*
 * Extends BLPlayerLoginHistoryFilter with its own login date period and an uploadable list of
 * player logins. GetTransport lets the base class build the TPlayerLoginHistoryFilter first. It
 * then overwrites loginDate with this class's period and attaches a new TLoggedSessionPlayerLogin
 * filled from the login upload data. The server constructor starts the period at
 * BLDateTimeRange.CreateDefaultRange(). The other two constructors do not assign it.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory
{
  [ClassVersion("1.4")]
  [Serializable]
  [Paging]
  internal class BLLoginHistoryFilter : BLPlayerLoginHistoryFilter
  {
    private BLDateTimeRange loginDatePeriod;

    /// <summary>
    /// The selector key is LoggedSessionPlayerLogin, which differs from the PlayerLogin key used by
    /// the device filter.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.LoggedSessionPlayerLogin)]
    private UploadFilterData<string> playerLogin;

    public BLLoginHistoryFilter([NotNull] IServer server) : base(server)
    {
      // Only this constructor sets the period; the deserialization and protected constructors
      // leave it to whatever else assigns it.
      loginDatePeriod = BLDateTimeRange.CreateDefaultRange();
    }

    public BLLoginHistoryFilter([NotNull] SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    { }

    protected BLLoginHistoryFilter()
    { }

    [FilterCategory]
    [DisplayText("Login date")]
    public BLDateTimeRange LoginDatePeriod
    {
      get { return loginDatePeriod; }
      set { loginDatePeriod = value; }
    }

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.BARCODE)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin
    {
      get { return playerLogin; }
      set { playerLogin = value; }
    }

    /// <summary>
    /// Sends this filter's own login date period, in place of the inherited login date, and its
    /// player logins.
    /// </summary>
    public override object GetTransport()
    {
      // The cast depends on the base GetTransport returning a TPlayerLoginHistoryFilter; any other
      // type throws InvalidCastException.
      var filter = (TPlayerLoginHistoryFilter) base.GetTransport();
      filter.loginDate = TLConverter.PrepareDateRange(loginDatePeriod);
      // A fresh login object is made on each call, so login data from an earlier transport is
      // never reused.
      filter.login = new TLoggedSessionPlayerLogin();
      SetUploadFilterData(playerLogin, filter.login);
      return filter;
    }

    /// <summary>
    /// Apart from LoginDatePeriod and PlayerLogin, these names refer to inherited members; nameof
    /// turns a renamed or removed member into a compile error.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(LoginDatePeriod), 
        nameof(LogoutDate),
        nameof(Faces),  
        nameof(PlayerLogin), 
        nameof(IpAddress), 
        nameof(DeviceId), 
        nameof(LoginDeviceIds), 
        nameof(Clients),
        nameof(OperatingSystems), 
        nameof(UserAgent), 
        nameof(LoginType), 
        nameof(Description), 
        nameof(CaptchaResult), 
        nameof(ThirdPartySoft),
        nameof(WasBanned),
      };
    }
  }
}
