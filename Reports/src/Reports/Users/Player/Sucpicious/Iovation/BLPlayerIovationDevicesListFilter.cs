/*
 * Filter for the Iovation device report. It holds a numeric device id, a last used date range and
 * a list of player GUIDs supplied through IGUIDListFilter. GetTransport creates a
 * TPlayerIovationDeviceListFilter and InitFilter fills it: the device id is copied as is, the date
 * range and ids are converted by TLConverter, and then the base class adds its fields.
 * BLIovationDevicesListFilter reuses this InitFilter after setting its own login mask.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation
{
  [ClassVersion("1.1")]
  [Serializable]
  [Paging]
  internal class BLPlayerIovationDevicesListFilter : BLReportBaseFilter, IGUIDListFilter
  {
    /// <summary>
    /// Filled through Ids rather than the UI, and marked NonSerialized, so it is left out when the
    /// filter's fields are serialized.
    /// </summary>
    [NonSerialized]
    private BLGUIDList playerIds;
    /// <summary>
    /// Nullable, so an empty filter field is sent as null rather than as zero.
    /// </summary>
    private long? deviceId;
    private BLDateTimeRange lastUsedDate;

    [FilterCategory]
    [DisplayText("Iovation device ID")]
    public long? DeviceId
    {
      get { return deviceId; }
      set { deviceId = value; }
    }

    [FilterCategory]
    [DisplayText("Last used")]
    public BLDateTimeRange LastUsedDate
    {
      get { return lastUsedDate; }
      set { lastUsedDate = value; }
    }

    public BLPlayerIovationDevicesListFilter([NotNull] SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    { }

    public BLPlayerIovationDevicesListFilter([NotNull] IServer server) : base(server)
    { }

    public override object GetTransport()
    {
      var filter = new TPlayerIovationDeviceListFilter();
      // The return value of InitFilter is not used; the same instance is returned.
      InitFilter(filter);
      return filter;
    }

    public BLGUIDList Ids
    {
      get { return playerIds; }
      set { playerIds = value; }
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast only succeeds for a TPlayerIovationDeviceListFilter; other filter types throw
      // InvalidCastException.
      var filter = (TPlayerIovationDeviceListFilter)baseFilter;

      // Copied directly with no converter; a null stays null in the transport filter.
      filter.deviceId = deviceId;
      filter.lastUsedDate = TLConverter.PrepareDateRange(lastUsedDate);
      filter.idList = TLConverter.PrepareGUIDArray(playerIds);

      // Base fields are filled last and the base result is returned.
      return base.InitFilter(baseFilter);
    }

    /// <summary>
    /// Only the two editable criteria are listed; Ids does not appear.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(LastUsedDate), 
        nameof(DeviceId), 
      };
    }

    protected BLPlayerIovationDevicesListFilter()
    { }
  }
}
