/*
 * Builds one row of the Iovation device report from a TPlayerIovationDevice record. The
 * constructor reads the device id, login and last used date once into readonly fields. Getter-only
 * properties expose them for display, and GetOrderProperties fixes their column order.
 * BLIovationDevicesList derives from it and adds further columns.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation
{
  [ClassVersion("1.1")]
  internal class BLPlayerIovationDevicesList : BLReportBase
  {
    private readonly string playerLogin;
    private readonly DateTime lastUsed;
    private readonly string deviceId;

    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerLogin
    {
      get { return playerLogin; }
    }

    [CommonCategory]
    [DisplayText("Iovation device ID")]
    public string DeviceId
    {
      get { return deviceId; }
    }

    [CommonCategory]
    [DisplayText("Last used")]
    [DisplayFormatString("G")]
    public DateTime LastUsed
    {
      get { return lastUsed; }
    }

    public BLPlayerIovationDevicesList([NotNull] TPlayerIovationDevice transport, [NotNull] IServer server)
      : base(transport, server)
    {
      // The transport device id is turned into text with ToString before PrepareString, so the row
      // shows it as a string.
      deviceId = TLConverter.PrepareString(transport.deviceId.ToString());
      playerLogin = TLConverter.PrepareString(transport.loginName);
      // Converted with GetDateTime; the property's "G" format then shows it as a general date and
      // time.
      lastUsed = transport.lastUsedDate.GetDateTime();
    }
    
    public override string GetCaption()
    {
      return "Iovation device";
    }
    
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(PlayerLogin), 
        nameof(DeviceId), 
        nameof(LastUsed), 
      };
    }

    /// <summary>
    /// Leaves the fields at their defaults: null strings and DateTime.MinValue.
    /// </summary>
    protected BLPlayerIovationDevicesList()
    { }
  }
}
