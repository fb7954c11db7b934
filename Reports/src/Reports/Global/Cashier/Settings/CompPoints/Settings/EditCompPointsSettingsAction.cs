/*
 * Saves the opened comp points settings through SET_COMP_POINTS_SETTINGS under its own permission
 * name.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings
{
    class EditCompPointsSettingsAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption()
        {
            return "Edit comp points settings";
        }


        protected override string Permission => "Edit comp points settings";

        protected override MethodId SaveMethodId => MethodIdCM.SET_COMP_POINTS_SETTINGS;

        /// <summary>
        /// Set to true so the settings are fully reloaded after saving.
        /// </summary>
        protected override bool FullReloadAfterSave => true;
    }
}
