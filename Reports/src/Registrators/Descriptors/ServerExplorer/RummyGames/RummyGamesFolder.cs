/*
 * Declares the rummy report folder for the server explorer tree, shown only under the RUMMY_BASE
 * feature key. Its whole content is fixed in the constructor call to ReportFolder: a title and an
 * ordered array of child items, one of which is an inline ReportFolder for settings.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
    /// <summary>
    /// Top-level rummy folder with a nested "Settings" subfolder first, then the history reports in
    /// display order.
    /// </summary>
    [Feature(FeatureKeys.RUMMY_BASE)]
    public class RummyGamesFolder : ReportFolder
    {
        /// <summary>
        /// Each construction creates new descriptor instances. The five settings descriptors sit
        /// only inside the nested folder, and the three history descriptors are direct children.
        /// RummyHandDescriptor is not listed here.
        /// </summary>
        public RummyGamesFolder()
            : base("Rummy games",
                   new ITreeConfigReportItem[]
                       {
                           new ReportFolder("Settings",
                                            new ITreeConfigReportItem[]
                                                {
                                                    new RummyTableGroupDescriptor(),
                                                    new SitNGoDescriptor(),
                                                    new TournamentsDescriptor(),
                                                    new BlindStructuresDescriptor(),
                                                    new PayoutTablesDescriptor(), 
                                                }),
                            new RummyTableDescriptor(),
                            new SitNGoHistoryDescriptor(),
                            new TournamentHistoryDescriptor()
                       })
        {}
    }
}
