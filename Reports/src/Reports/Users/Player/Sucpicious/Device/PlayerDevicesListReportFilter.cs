/*
 * Applies the same criteria and transport conversion as BLDevicesListFilter, but its
 * GetOrderProperties leaves out PlayerLogin and lists only the last used date, device id, client
 * and OS.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device
{
  [ClassVersion("1.0")]
  [Serializable]
  [Paging]
  internal class PlayerDevicesListReportFilter : BLDevicesListFilter
  {
    public PlayerDevicesListReportFilter([NotNull] SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    { }

    public PlayerDevicesListReportFilter([NotNull] IServer server) : base(server)
    { }

    protected PlayerDevicesListReportFilter()
    { }

    /// <summary>
    /// PlayerLogin is still inherited and still sent by InitFilter; only its name is missing from
    /// this list.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(LastUsedDate), 
        nameof(DeviceId), 
        nameof(ClientTypes), 
        nameof(OperatingSystemTypes), 
      };
    }
  }
}
