/*
 * Extends the Iovation device filter with a player login mask. GetTransport creates a
 * TPlayerIovationDeviceListFilter with loginMask taken from PlayerLogin. It then passes the object
 * to the inherited InitFilter, which adds the device id, date range, player ids and the base
 * fields.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation
{
  [ClassVersion("1.1")]
  [Serializable]
  [Paging]
  internal class BLIovationDevicesListFilter : BLPlayerIovationDevicesListFilter
  {
    private string playerLogin;
    
    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.PLAYER_NAME_SEARCH_MASK)]
    public string PlayerLogin
    {
      get { return playerLogin; }
      set { playerLogin = value; }
    }

    public BLIovationDevicesListFilter([NotNull] SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    { }

    public BLIovationDevicesListFilter([NotNull] IServer server) : base(server)
    { }

    public override object GetTransport()
    {
      var filter = new TPlayerIovationDeviceListFilter { loginMask = TLConverter.PrepareString(playerLogin) };
      // Returns the result of InitFilter, whereas the base GetTransport ignores that result and
      // returns its own instance.
      return InitFilter(filter);
    }

    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(LastUsedDate), 
        nameof(PlayerLogin), 
        nameof(DeviceId), 
      };
    }

    protected BLIovationDevicesListFilter()
    { }
  }
}
