/*
 * Groups the five remote-systems descriptors under one "Remote systems" folder, marked with the
 * REMOTE_GAMES_BASE feature key.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems
{
    [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
    public class RemoteSystemsFolder : ReportFolder
    {
        /// <summary>
        /// The order is systems, games, sessions, summary, history. The trailing comma adds no
        /// sixth entry.
        /// </summary>
        public RemoteSystemsFolder()
            : base("Remote systems", new ITreeConfigReportItem[]
            {
                new RemoteSystemDescriptor(),
                new RemoteGamesListItemDescriptor(),
                new RemoteGameSessionDescriptor(),
                new RemoteActivitySummaryDescriptor(),
                new RemoteActivityHistorDescriptor(),

            })
        {
        }
    }
}
