/*
 * Turns email settings selected in a report on or off. Subclasses supply only the target value
 * through Enable. CheckState decides whether the action is offered. Execute passes the selection
 * to ChangePlayerEmailSettingsActionLogic, which drops settings without a player, builds a
 * summary, and asks for confirmation in ChangePlayerEmailSettingsForm. After OK it sends one
 * asynchronous server call and reloads the report when the call reports loaded data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal abstract class ChangePlayerEmailSettingsAction : MultiSelectionReportAction
    {
        /// <summary>
        /// The value every chosen setting will be set to: true to enable, false to disable.
        /// </summary>
        protected abstract bool Enable { get; }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var playerEmailSettings = selectedObjects.Cast<BLPlayerEmailSetting>().ToList();
            // Both conditions must hold, but they may be met by different settings. Example for
            // enabling: setting A belongs to a disabled player and has Value false, and setting B
            // belongs to an enabled player and has Value true. B satisfies the first test and A
            // the second, so the action is offered.
            return playerEmailSettings.Any(setting => setting.Player != null && UserHelper.IsPlayerEnabled(setting.Player)) && playerEmailSettings.Any(setting => !(setting.Value == Enable));
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            var playerEmailSettings = selectedObjects.Cast<BLPlayerEmailSetting>().ToList();

            var changePlayerEmailSettingsActionLogic = new ChangePlayerEmailSettingsActionLogic(Enable, playerEmailSettings, controller.CurrentServer, controller.CurrentReportContext);
            changePlayerEmailSettingsActionLogic.Call();
        }
    }

    internal class ChangePlayerEmailSettingsActionLogic
    {
        #region Fields

        private readonly bool enable;
        private readonly ICollection<BLPlayerEmailSetting> playerEmailSettings;
        private readonly IServer server;
        private readonly IReportContext reportContext;

        #endregion

        public ChangePlayerEmailSettingsActionLogic(bool enable, ICollection<BLPlayerEmailSetting> playerEmailSettings, IServer server, IReportContext reportContext)
        {
            this.enable = enable;
            // Only settings with a null Player are removed here, which keeps the later Player.Guid
            // accesses from hitting null. Settings of disabled players, or settings already at the
            // target value, stay in the list and are sent.
            this.playerEmailSettings = playerEmailSettings.Where(setting => setting.Player != null).ToList();
            this.server = server;
            this.reportContext = reportContext;
        }

        public void Call()
        {
            var action = enable ? Resources.ENABLED : Resources.DISABLED;
            IEnumerable<string> texts;

            // If all settings belong to one player, the message has one line per setting.
            // Otherwise it has one line per setting type. For example, three settings of type T
            // for three different players give "T will be … for 3 players." With an empty list the
            // distinct count is 0, so the else branch runs and yields no lines.
            if (playerEmailSettings.Select(setting => setting.Player.Guid).Distinct().Count() == 1)
            {
                texts = playerEmailSettings.Select(setting => $"{setting.Type} will be {action}.");
            }
            else
            {
                texts = playerEmailSettings
                    .Select(setting => setting.Type)
                    .Distinct()
                    .ToDictionary(type => type, type => playerEmailSettings.Count(setting => setting.Type == type))
                    .Where(type => type.Value > 0)
                    .Select(type => $"{type.Key} will be {action} for {type.Value} players.");
            }

            // The joined lines become the dialog label text, one line per entry.
            var message = string.Join("\r\n", texts);

            var caption = enable ? Resources.ENABLE_SETTINGS : Resources.DISABLE_SETTINGS;
            var form = new ChangePlayerEmailSettingsForm(caption, message);
            var dialogResult = form.ShowDialog();

            // Any result other than OK, from Cancel or from closing the dialog, ends here without
            // contacting the server.
            if (dialogResult != DialogResult.OK) return;

            // Each setting becomes a pair of its player's GUID and its TypeId, which is what the
            // server call identifies a setting by.
            var playerEmailSettingForChanges = playerEmailSettings
                .Select(setting => new BLPlayerEmailSettingForChange(setting.Player.Guid, setting.TypeId))
                .ToList();

            var setPlayersEmailSettingsArgs = new BLSetPlayersEmailSettingsArgs(enable, playerEmailSettingForChanges);

            // The call is asynchronous, so Call returns before the change is saved. SaveCompleted
            // runs on completion.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYERS_EMAIL_SETTINGS, server, setPlayersEmailSettingsArgs.CreateTransport(), SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The report is reloaded only when the call reports loaded data; otherwise nothing
            // happens here.
            if (eventArgs.IsLoaded)
                reportContext.ReloadReport();
        }
    }
}
