using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

/// <summary>
/// A row of the comp points levels report: one level, by its name.
/// </summary>
internal class BLCompPointsLevelsReport : BLReportBase
{
    protected BLCompPointsLevelsReport(TCompPointsLevel transport, IServer server) : base(transport, server)
    {
        Name = CompPointsLevelNameTransportConverter.CreateFromTransport(transport.names, null).Select(name => name.Name).FirstOrDefault();
    }

    [CommonCategory]
    [DisplayText("Level")]
    public string Name { get; }
}
