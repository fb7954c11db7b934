/*
 * Read-only report row of a user type's registration settings. The constructor flattens the
 * transport into display strings. Password strength and the failed login action are resolved
 * through server dictionaries. Each field's two statuses are resolved through the session's
 * registration field status constants.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    /// <summary>
    /// The registration and login settings of a user type as a report row; each user type's row
    /// shows the properties that apply to it.
    /// </summary>
    internal class BLRegistrationSettings : BLReportBase
    {
        protected BLRegistrationSettings()
        {
        }

        protected BLRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport, server)
        {
            // A null faces array gives an empty string, not an exception.
            Faces = string.Join(", ", transport.faces ?? new string[0]);
            EmailActivation = transport.emailActivation;
            PasswordStrengthThreshold = TLConverter.GetTypesSelector("DYID_PASSWORD_STRENGTH", server, transport.passwordStrengthThreshold);
            // Example: a strength shown as X and a minimum length of 8 give "X, at least 8
            // characters".
            PlayerPasswordStrengthThreshold = $"{PasswordStrengthThreshold}, at least {transport.minPasswdLength} characters";
            TypesSelector failedLoginAction = TLConverter.GetTypesSelector("DYID_FAILED_LOGIN_ACTION", server, transport.failedLoginAction);
            // Example: a threshold of 5, action A and period 30 give "After 5 failed logins: A for
            // 30". The period is printed as a raw number with no unit.
            FailedLoginThresholdString = $"After {transport.failedLoginThreshold} failed logins: {failedLoginAction} for {transport.declineLoginPeriod}";
            BLRegistrationFieldStatus statuses = SessionDataCache.Instance[server].Constants.RegistrationFieldStatus;
            // One line per field, joined with CR LF for the memo; a null field list gives an empty
            // memo.
            RegistrationFieldMemo = string.Join("\r\n", (transport.fields ?? new TRegistrationField[0]).Select(field =>
                $"{field.name}: {GetStatusName(statuses, field.registrationStatus)} at registration, {GetStatusName(statuses, field.profileStatus)} in profile"));
        }

        [DisplayText("Faces")]
        [CommonCategory]
        public string Faces { get; }

        [DisplayText("Email activation")]
        [CommonCategory]
        public bool EmailActivation { get; }

        [DisplayText("Password strength")]
        [CommonCategory]
        public TypesSelector PasswordStrengthThreshold { get; }

        [DisplayText("Password")]
        [CommonCategory]
        public string PlayerPasswordStrengthThreshold { get; }

        [DisplayText("Failed logins")]
        [CommonCategory]
        public string FailedLoginThresholdString { get; }

        [DisplayText("Registration fields")]
        [CommonCategory]
        [MemoString]
        public string RegistrationFieldMemo { get; }

        public override string GetCaption()
        {
            return "Registration settings";
        }

        /// <summary>
        /// Maps a status GUID to a word by comparing it with the four known constants in turn. A
        /// missing constants object, a null id or an unmatched id all give "not set".
        /// </summary>
        private static string GetStatusName(BLRegistrationFieldStatus statuses, TGuid status)
        {
            BLBaseGUID id = status.GetBaseGUID();
            if (statuses == null || id == null)
                return "not set";
            if (id.Equals(statuses.Required))
                return "required";
            if (id.Equals(statuses.Optional))
                return "optional";
            if (id.Equals(statuses.NotEditable))
                return "not editable";
            return id.Equals(statuses.Invisible) ? "invisible" : "not set";
        }
    }
}
