/*
 * Sits between the timeouts settings UI and the repository. It turns raw call results into a
 * settings object or a success flag. It also supplies the reminder period dictionary, opens email
 * templates, and reports two permission or feature flags. The edit permission and the daily period
 * id are captured once in the constructor, so later permission changes on the server are not seen
 * by an existing instance. The feature flag, by contrast, is recomputed on every read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class TimeoutsSettingsService
    {
        private readonly IServer server;
        private readonly AllDictionaries allDictionaries;
        private readonly TimeoutsSettingsRepository repository;

        public TimeoutsSettingsService(TimeoutsSettingsRepository repository, AllDictionaries allDictionaries,
            DatePeriodIds ticketExpirationReminderPeriod, IServer server)
        {
            this.server = server;
            this.repository = repository;
            this.allDictionaries = allDictionaries;
            // The permission is checked once here; OpenEmailTemplate later reads this cached
            // value.
            EditTemplateEnabled = PermissionsUtils.Check("Edit email template", server);
            // Exposes the Daily id of the injected period ids, so callers can compare it against
            // entries from GetPeriodTypes.
            DayPeriodType = ticketExpirationReminderPeriod.Daily;
        }

        public bool EditTemplateEnabled { get; }
        public BLBaseGUID DayPeriodType { get; }

        public async Task<BLPokerTimeoutsSettingsEditable> GetSettings()
        {
            var result = await repository.GetPokerTimeoutSettings();

            // A failed load gives null rather than an exception. A loaded but empty result would
            // make First throw.
            return result.IsLoaded ? result.Objects.Cast<BLPokerTimeoutsSettingsEditable>().First() : null;
        }

        public async Task<bool> Save(BLPokerTimeoutsSettingsEditable settings)
        {
            var result = await repository.SetPokerTimeoutSettings(settings);

            // True only when the server call loaded a result; the returned object itself is
            // discarded.
            return result.IsLoaded;
        }

        public IDictionary<BLBaseGUID, string> GetPeriodTypes()
        {
            return allDictionaries.GetDictionary("DYID_TICKET_EXPIRATION_REMINDER_PERIOD", server);
        }

        public void OpenEmailTemplate(BLBaseGUID templateId)
        {
            // The read-only argument is the inverse of the edit permission, so users without the
            // permission get the template opened for viewing only.
            var action = new EmailTemplateActionLogic(templateId, !EditTemplateEnabled, server);
            action.Call();
        }

        /// <summary>
        /// Both the tickets feature and the email notification feature must be present. The flag is
        /// re-evaluated against the server on every access.
        /// </summary>
        public bool IsTicketNotificationEnabled =>
            FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TICKETS), server)
            && FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
    }
}
