/*
 * The enabling variant of the email-setting change action. Because Enable is true, the action is
 * offered only for settings whose Value is not true, and confirming switches them on.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class EnablePlayerEmailSettingsAction : ChangePlayerEmailSettingsAction
    {
        public override string GetCaption()
        {
            return "Enable";
        }

        protected override string Permission
        {
            // This string names the permission the action requires.
            get { return "Enable player email settings (Player Explorer)"; }
        }

        protected override bool Enable
        {
            get { return true; }
        }
    }
}
