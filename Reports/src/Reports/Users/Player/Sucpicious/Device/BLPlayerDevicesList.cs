/*
 * Builds one row of the device list report from a TPlayerLoginDevice transport record. The
 * constructor converts each transport field once into a getter-only display property. The device
 * GUID becomes a short string, the strings pass through PrepareString, and the date becomes a
 * DateTime. The client and OS ids are turned into text by lookup in dictionaries that
 * AllDictionaries returns for the given server. GetOrderProperties lists the columns in a fixed
 * order, and GetCaption gives the report title.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device
{
  [ClassVersion("1.1")]
  internal class BLPlayerDevicesList : BLReportBase
  {
    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerLogin { get; }

    [CommonCategory]
    [DisplayText("Device ID")]
    public string DeviceId { get; }

    [CommonCategory]
    [DisplayText("Last used")]
    [DisplayFormatString("G")]
    public DateTime LastUsed { get; }

    [CommonCategory]
    [DisplayText("Client")]
    public string Client { get; }

    [CommonCategory]
    [DisplayText("OS")]
    public string OperatingSystem { get; }

    [CommonCategory]
    [DisplayText("User agent")]
    public string UserAgent { get; }

    public BLPlayerDevicesList([NotNull] TPlayerLoginDevice transport, [NotNull] IServer server) : base(transport, server)
    {
      // Formatted with the same GuidToShortString helper as the filter's DeviceId, so a value
      // shown in a row can be typed back into the filter.
      DeviceId = BLHelper.GuidToShortString(transport.deviceId.GetBaseGUID());
      PlayerLogin = TLConverter.PrepareString(transport.loginName);
      UserAgent = TLConverter.PrepareString(transport.lastUserAgent);
      LastUsed = transport.lastUsedDate.GetDateTime();

      // The client type id is converted to a GUID and used as the key into the session client
      // dictionary.
      var clientTypeId = transport.lastClientType.GetBaseGUID();
      Client = AllDictionaries.Instance.GetDictionary("DYID_SESSION_CLIENT", server)[clientTypeId];

      var operatingSystemTypeId = transport.lastOperatingSystemType.GetBaseGUID();
      // The OS text is looked up in the same dictionary the filter uses for its OS choices.
      OperatingSystem = AllDictionaries.Instance.GetDictionary("DYID_OPERATING_SYSTEM_TYPE", server)[operatingSystemTypeId];
    }

    public override string GetCaption()
    {
      return "Devices list";
    }

    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(PlayerLogin), 
        nameof(DeviceId), 
        nameof(LastUsed), 
        nameof(Client), 
        nameof(OperatingSystem), 
        nameof(UserAgent), 
      };
    }

    /// <summary>
    /// Leaves every property at its default: null strings and DateTime.MinValue for LastUsed.
    /// </summary>
    protected BLPlayerDevicesList()
    { }
  }
}
