/*
 * Builds one row of the Iovation device list by extending BLPlayerIovationDevicesList with a face
 * string and a clickable player link. The base constructor fills the login, device id and last
 * used date first. This constructor then adds the face and builds a PlayerExplorerLink from the
 * player GUID and login name. GetOrderProperties shows PlayerLink in place of the inherited
 * PlayerLogin, which is still filled.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation
{
  [ClassVersion("1.1")]
  internal class BLIovationDevicesList : BLPlayerIovationDevicesList
  {
    private readonly string face;
    /// <summary>
    /// Despite its name, this field holds the player link exposed as PlayerLink, not the plain
    /// login string.
    /// </summary>
    private readonly PlayerExplorerLink playerLogin;

    [CommonCategory]
    [DisplayText("Face")]
    public string Face
    {
      get { return face; }
    }

    [CommonCategory]
    [DisplayText("Player login")]
    [ShowLinkButton]
    public PlayerExplorerLink PlayerLink
    {
      get { return playerLogin; }
    }

    public BLIovationDevicesList([NotNull] TPlayerIovationDevice transport, [NotNull] IServer server) : base(transport, server)
    {
      face = TLConverter.PrepareString(transport.face);

      // The player id is resolved to a GUID with the server, which the link needs together with
      // the display name.
      var playerId = TLConverter.GetGUID(server, transport.playerId);
      var playerName = TLConverter.PrepareString(transport.loginName);
      playerLogin  = new PlayerExplorerLink(playerId, playerName);
    }

    public override string GetCaption()
    {
      return "Iovation device";
    }

    public override string[] GetOrderProperties()
    {
      return new[]
      {
        nameof(Face), 
        nameof(PlayerLink), 
        nameof(DeviceId), 
        nameof(LastUsed), 
      };
    }

    protected BLIovationDevicesList()
    { }
  }
}
