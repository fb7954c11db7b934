/*
 * Shows registration settings for the affiliate user type. It reuses every property and the
 * transport handling from BLRegistrationSettings and only fixes which inherited properties are
 * shown, and in what order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [ClassVersion("1.10")]
    internal class BLWebmasterRegistrationSettings : BLRegistrationSettings
    {
        protected BLWebmasterRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLWebmasterRegistrationSettings()
        {
        }

        /// <summary>
        /// All four names refer to properties declared in the base class. A name that matches no
        /// property would have no row to order.
        /// </summary>
        public override string[] GetOrderProperties() => 
            new string[]
            {
                nameof(EmailActivation),
                nameof(PasswordStrengthThreshold),
                nameof(FailedLoginThresholdString),
                nameof(RegistrationFieldMemo)
            };
    }
}
