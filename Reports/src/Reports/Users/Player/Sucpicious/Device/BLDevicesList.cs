/*
 * Extends a player device record with the face value and a link to the owning player, both built
 * from the transport in the constructor. The link combines the player id converted to a BLGUID
 * with the login name, passing true as the third argument. GetOrderProperties puts Face and
 * PlayerLink ahead of DeviceId, LastUsed, Client, OperatingSystem and UserAgent.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device
{
    [ClassVersion("1.1")]
    internal class BLDevicesList : BLPlayerDevicesList
    {
        public BLDevicesList(TPlayerLoginDevice transport, IServer server)
          : base(transport, server)
        {
            this.Face = TLConverter.PrepareString(transport.face);
            // The id needs the server for conversion, unlike the name, which is only passed
            // through PrepareString.
            BLGUID id = TLConverter.GetGUID(server, transport.playerId);
            string name = TLConverter.PrepareString(transport.loginName);
            this.PlayerLink = new PlayerExplorerLink(id, name, true);
        }

        [DisplayText("Face")]
        [CommonCategory]
        public string Face { get; }

        [ShowLinkButton]
        [CommonCategory]
        [DisplayText("Player")]
        public PlayerExplorerLink PlayerLink { get; }

        public override string GetCaption()
        {
            return "Devices list";
        }

        public override string[] GetOrderProperties()
        {
            return new string[7]
            {
        nameof (Face),
        nameof (PlayerLink),
        "DeviceId",
        "LastUsed",
        "Client",
        "OperatingSystem",
        "UserAgent"
            };
        }

        protected BLDevicesList()
        {
        }
    }
}
