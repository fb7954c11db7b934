/*
 * Holds the search criteria for the device list report and turns them into a
 * TPlayerLoginDeviceListFilter for the transport layer. The UI-bound properties read and write
 * private fields. GetTransport creates the transport object, and InitFilter copies each field into
 * it: GUIDs, the date range and selector choices go through TLConverter, and the player logins are
 * filled by SetUploadFilterData. The base class then adds its own fields. Player ids are not
 * edited on screen; they arrive through the Ids property of IGUIDListFilter. GetOrderProperties
 * lists the filter properties by name in a fixed order.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device
{
  [ClassVersion("1.2")]
  [Serializable]
  [Paging]
  internal class BLDevicesListFilter : BLReportBaseFilter, IGUIDListFilter
  {
    /// <summary>
    /// Player ids set through Ids; marked NonSerialized, so they are left out when the filter's
    /// fields are serialized.
    /// </summary>
    [NonSerialized]
    private BLGUIDList playerIds;
    [SessionClientSelector()]
    private SessionClientSelector clientTypes;
    /// <summary>
    /// Kept as a BLBaseGUID, but exposed through DeviceId as a short string so the user can type it
    /// with the hex edit mask.
    /// </summary>
    private BLBaseGUID deviceId;
    private BLDateTimeRange lastUsedDate;

    /// <summary>
    /// Choices come from the dictionary named in the attribute, the same one BLPlayerDevicesList
    /// uses to turn a row's OS id into text.
    /// </summary>
    [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE")]
    private ListSelector operatingSystemTypes;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string> playerLogin;

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.BARCODE)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin
    {
      get { return playerLogin; }
      set { playerLogin = value; }
    }

    [FilterCategory]
    [DisplayText("Device ID")]
    [EditMaskString(EditMaskKeys.UPPERCASE_HEX)]
    public string DeviceId
    {
      // The stored GUID is formatted by BLHelper.GuidToShortString, the same helper the report
      // rows use for their device ids.
      get { return BLHelper.GuidToShortString(deviceId); }
      set
      {
        // A null value clears the device id; any other string, including an empty one, is handed
        // to the BLBaseGUID constructor to be parsed.
        deviceId = value != null ? new BLBaseGUID(value) : null;
      }
    }

    [FilterCategory]
    [DisplayText("Last used")]
    public BLDateTimeRange LastUsedDate
    {
      get { return lastUsedDate; }
      set { lastUsedDate = value; }
    }

    [FilterCategory]
    [DisplayText("Client")]
    public SessionClientSelector ClientTypes
    {
      get { return clientTypes; }
      set { clientTypes = value; }
    }

    [FilterCategory]
    [DisplayText("OS")]
    public ListSelector OperatingSystemTypes
    {
      get { return operatingSystemTypes; }
      set { operatingSystemTypes = value; }
    }

    public BLDevicesListFilter([NotNull] SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    { }
    
    public BLDevicesListFilter([NotNull] IServer server) : base(server)
    { }

    protected BLDevicesListFilter()
    { }

    public BLGUIDList Ids
    {
      get { return playerIds; }
      set { playerIds = value; }
    }

    public override object GetTransport()
    {
      var filter = new TPlayerLoginDeviceListFilter();
      // InitFilter fills the object in place; its return value is not used, and the same instance
      // is returned.
      InitFilter(filter);
      return filter;
    }

    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      // The cast only succeeds for a TPlayerLoginDeviceListFilter or a derived type; any other
      // filter throws InvalidCastException.
      var filter = (TPlayerLoginDeviceListFilter)baseFilter;

      filter.deviceId = TLConverter.PrepareGuid(deviceId);
      filter.lastUsedDate = TLConverter.PrepareDateRange(lastUsedDate);
      filter.idList = TLConverter.PrepareGUIDArray(playerIds);
      // Both selectors are sent as GUID arrays through the same converter as the player ids.
      filter.clientTypes = TLConverter.PrepareGUIDArray(clientTypes);
      filter.operatingSystemTypes = TLConverter.PrepareGUIDArray(operatingSystemTypes);

      // A new login object is made on each call and then filled from the PlayerLogin upload data.
      filter.login = new TPlayerLogin();
      SetUploadFilterData(PlayerLogin, filter.login);

      // The base class fills its own fields last, and its return value is passed back to the
      // caller.
      return base.InitFilter(baseFilter);
    }

    /// <summary>
    /// Unlike PlayerDevicesListReportFilter, this list includes PlayerLogin.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(LastUsedDate), 
        nameof(PlayerLogin), 
        nameof(DeviceId), 
        nameof(ClientTypes), 
        nameof(OperatingSystemTypes), 
      };
    }
  }
}
