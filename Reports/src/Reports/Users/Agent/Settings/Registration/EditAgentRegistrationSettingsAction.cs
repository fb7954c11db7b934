/*
 * Edit action for agent registration settings. It casts the selected object and runs the shared
 * registration-settings logic for the agent user type on that object's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    class EditAgentRegistrationSettingsAction : EditRegistrationSettingsAction
    {
        #region Overrides of EditRegistrationSettingsAction

        protected override string Permission { get; } = "Edit agent registration settings";

        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws if the selected object is not registration settings.
            BLRegistrationSettings bl = (BLRegistrationSettings)selectedObject;
            new RegistrationSettingsActionLogic(SessionDataCache.Instance[bl.Server].Constants.UserTypes.Agent, bl.Server).Call();
        }
        #endregion Overrides of EditRegistrationSettingsAction
    }
}
