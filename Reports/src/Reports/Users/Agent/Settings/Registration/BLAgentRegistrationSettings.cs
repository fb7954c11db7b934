/*
 * Registration settings for agents. They are built from a transport object and a server like the
 * shared base, and only set the order of their properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    [ClassVersion("1.11")]
    class BLAgentRegistrationSettings : BLRegistrationSettings
    {
        protected BLAgentRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport, server)
        {
        }

        #region Overrides of BLManagedObjectW

        public override string[] GetOrderProperties()
        {
            // Builds a new array on each call, so a caller that changes it does not affect later
            // calls.
            return new []{"Faces", "EmailActivation", "PasswordStrengthThreshold", "FailedLoginThresholdString", "RegistrationFieldMemo"};
        }
        #endregion Overrides of BLManagedObjectW

        protected BLAgentRegistrationSettings(){}
    }
}
