/*
 * Editable registration settings. The constructor copies the editable values out of the transport
 * and keeps the transport itself. ConverToTransport builds a new transport whose edited values
 * come from the properties and whose other fields come from the stored transport. Faces is only
 * displayed, and the original array is what gets sent back.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    /// <summary>
    /// Registration settings as the editor changes them: activation, verification, password length
    /// and the failed login limit; the rest is sent back as it came.
    /// </summary>
    internal class BLRegistrationSettingsEditable : BLBaseLogicTransportable<TRegistrationSettings>
    {
        /// <summary>
        /// Kept so that the fields this class does not edit reach the server unchanged.
        /// </summary>
        private readonly TRegistrationSettings settings;

        public BLRegistrationSettingsEditable(TRegistrationSettings settings, IServer server)
            : base(settings, server)
        {
            this.settings = settings;
            // Joined for display only; ConverToTransport sends settings.faces, not this string.
            Faces = string.Join(", ", settings.faces ?? new string[0]);
            EmailActivation = settings.emailActivation;
            EmailConfirmation = settings.emailConfirmation;
            PhoneVerification = settings.phoneVerification;
            MinPasswordLength = settings.minPasswdLength;
            FailedLoginThreshold = settings.failedLoginThreshold;
            DeclineLoginPeriod = settings.declineLoginPeriod;
        }

        [CommonCategory]
        [DisplayText("Faces")]
        public string Faces { get; }

        [CommonCategory]
        [DisplayText("Email activation")]
        public bool EmailActivation { get; set; }

        [CommonCategory]
        [DisplayText("Email verification")]
        public bool EmailConfirmation { get; set; }

        [CommonCategory]
        [DisplayText("Phone verification")]
        public bool PhoneVerification { get; set; }

        [CommonCategory]
        [DisplayText("Minimum password length")]
        public int MinPasswordLength { get; set; }

        [CommonCategory]
        [DisplayText("Failed logins before the action")]
        public int FailedLoginThreshold { get; set; }

        [CommonCategory]
        [DisplayText("Decline login period")]
        public int DeclineLoginPeriod { get; set; }

        /// <summary>
        /// Returns a fixed title, not a summary of the values.
        /// </summary>
        public override string ToString()
        {
            return "Registration settings";
        }

        /// <summary>
        /// Builds a fresh object instead of changing settings, so the stored transport keeps the
        /// values as they were loaded.
        /// </summary>
        protected override TRegistrationSettings ConverToTransport()
        {
            // Any field of TRegistrationSettings that is not listed here stays at its default in
            // the new object instead of being copied. A field added to the transport must be added
            // to this list to survive an edit.
            return new TRegistrationSettings
            {
                guid = settings.guid,
                avatarsPacksForNewPlayers = settings.avatarsPacksForNewPlayers,
                faces = settings.faces,
                fields = settings.fields,
                failedLoginAction = settings.failedLoginAction,
                passwordStrengthThreshold = settings.passwordStrengthThreshold,
                phoneVerificationMessageForExistingPlayers = settings.phoneVerificationMessageForExistingPlayers,
                phoneVerificationMessageForNewPlayers = settings.phoneVerificationMessageForNewPlayers,
                smsTemplateParameters = settings.smsTemplateParameters,
                emailActivation = EmailActivation,
                emailConfirmation = EmailConfirmation,
                phoneVerification = PhoneVerification,
                minPasswdLength = MinPasswordLength,
                failedLoginThreshold = FailedLoginThreshold,
                declineLoginPeriod = DeclineLoginPeriod
            };
        }
    }
}
