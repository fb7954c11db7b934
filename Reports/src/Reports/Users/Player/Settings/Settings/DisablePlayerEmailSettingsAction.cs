/*
 * The disabling variant of the email-setting change action. Because Enable is false, the action is
 * offered only for settings whose Value is not false, and confirming switches them off.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class DisablePlayerEmailSettingsAction : ChangePlayerEmailSettingsAction
    {
        public override string GetCaption()
        {
            return "Disable";
        }

        protected override string Permission
        {
            // This string names the permission the action requires.
            get { return "Disable player email settings (Player Explorer)"; }
        }

        protected override bool Enable
        {
            get { return false; }
        }
    }
}
