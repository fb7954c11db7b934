/*
 * Opens the poker timeouts settings window for one server and reloads the current report after a
 * save. The constructor gathers shared singletons and the server's cached date-period ids. Edit
 * builds a repository, a service and a view model, subscribes to Saved, then shows the window.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    class EditPokerTimeoutsSettingsActionLogic
    {
        private readonly IServer server;
        private readonly IReportContext reportContext;
        private readonly FeatureManager featureManager;
        private readonly AllDictionaries allDictionaries;
        private readonly DatePeriodIds expirationPeriod;

        public EditPokerTimeoutsSettingsActionLogic(IServer server, IReportContext reportContext)
        {
            this.server = server;
            this.reportContext = reportContext;
            featureManager = FeatureManager.Instance;
            allDictionaries = AllDictionaries.Instance;
            // Looked up per server from the session cache and handed to the settings service in
            // Edit.
            expirationPeriod = SessionDataCache.Instance[server].Constants.DatePeriodIds;
        }

        public void Edit()
        {
            var viewModel = new PokerTimeoutsSettingsViewModel(new TimeoutsSettingsService(new TimeoutsSettingsRepository(server), allDictionaries, expirationPeriod, server), featureManager, server);
            // Subscribed before the window is shown, so a save made in it reaches OnSaved.
            viewModel.Saved += OnSaved;
            var settingsWindow = new PokerTimeoutsSettingsWindow(viewModel);
            settingsWindow.Show();
        }

        private void OnSaved(bool isSaved)
        {
            // Only a completed save reloads the report, so closing without saving leaves the shown
            // data as it was.
            if (isSaved)
            {
                reportContext.ReloadReport();
            }
        }

    }
}
