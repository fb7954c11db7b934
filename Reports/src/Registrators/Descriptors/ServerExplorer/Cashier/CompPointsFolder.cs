using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// The "Comp points" folder of the Cashier settings, shown where the server has comp points.
/// </summary>
[Feature(FeatureKeys.COMP_POINTS)]
public class CompPointsFolder : ReportFolder
{
    public CompPointsFolder()
        : base("Comp points",
            new CompPointsSettingsDescriptor(),
            new CompPointsExchangeRatesDescriptor(),
            new CompPointsExchangesDescriptor(),
            new CompPointsRemoteTransfersDescriptor(),
            new CompPointsSummaryDescriptor())
    {
    }
}
