/*
 * Opens the play limit editor window for a new, existing or cloned limit. The server-only
 * constructor leaves the limit id unset and clone false. The other constructor sets both. Each
 * Call builds a fresh PlayLimitService and view model and shows the window without waiting for it.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    internal class ManagePlayLimitsActionLogic
    {
        private readonly BLBaseGUID playLimitId;
        private readonly bool clone;
        private readonly IServer server;

        public ManagePlayLimitsActionLogic(IServer server)
        {
            this.server = server;
        }

        public ManagePlayLimitsActionLogic(BLBaseGUID playLimitId, IServer server, bool clone = false) : this(server)
        {
            this.playLimitId = playLimitId;
            this.clone = clone;
        }

        /// <summary>
        /// The clone flag reaches the view model only through this overload.
        /// </summary>
        public void Call()
        {
            var service = new PlayLimitService(server);
            var managePlayLimitWindow = new ManagePlayLimitWindow(new ManagePlayLimitViewModel(playLimitId, clone, service));
            managePlayLimitWindow.Show();
        }

        /// <summary>
        /// For callers that need the outcome, onSave is attached to Saved and onCancel to Closed
        /// before the window is shown. This overload passes no clone flag.
        /// </summary>
        public void Call(Action<bool> onSave, Action onCancel)
        {
            var service = new PlayLimitService(server);
            var viewModel = new ManagePlayLimitViewModel(playLimitId, service);
            
            viewModel.Saved += onSave;
            viewModel.Closed += onCancel;
            
            var managePlayLimitWindow = new ManagePlayLimitWindow(viewModel);
            managePlayLimitWindow.Show();
        }
    }
}
