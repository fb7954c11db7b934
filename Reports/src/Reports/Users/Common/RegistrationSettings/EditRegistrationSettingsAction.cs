using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    /// <summary>
    /// Opens the registration settings of the selected row for editing; each user type's action
    /// names its permission and opens the editor for its user type.
    /// </summary>
    internal abstract class EditRegistrationSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit registration settings";
        }
    }
}
