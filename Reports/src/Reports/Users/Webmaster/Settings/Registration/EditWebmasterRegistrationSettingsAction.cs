/*
 * Edits affiliate registration settings by running the shared registration-settings logic with the
 * affiliate user type instead of another user type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
    using Com.Torsatra.ServiceManager.BizLogic;

    internal class EditWebmasterRegistrationSettingsAction : EditRegistrationSettingsAction
    {
        protected override string Permission => "Edit affiliate registration settings";

        protected override void Execute(BLBase selectedObject)
        {
            // Both the server and the Webmaster user-type constant come from the selected object's
            // server entry in the session cache, so the logic edits settings on the server the row
            // belongs to.
            RegistrationSettingsActionLogic logic = new RegistrationSettingsActionLogic(SessionDataCache.Instance[(selectedObject as BLRegistrationSettings).Server].Constants.UserTypes.Webmaster, (selectedObject as BLRegistrationSettings).Server);
            logic.Call(); 
        }
    }
}
