/*
 * Save action for the disconnection protection setup. It gives SaveOpenedObjectSingleAction a
 * caption, a permission string, the SET_PLAYER_DISCONNECTION_PROTECTION_SETUP method id and a
 * full-reload flag.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection
{
    class EditPlayerDisconnectionProtectionSettingAction : SaveOpenedObjectSingleAction
    {
		public override string GetCaption()
		{
			return "Edit disconnection protection settings";
		}

		protected override string Permission
        {
            get { return "Edit disconnection protection settings"; }
        }

        protected override MethodId SaveMethodId
        {
            get { return MethodIdCM.SET_PLAYER_DISCONNECTION_PROTECTION_SETUP; }
        }

        /// <summary>
        /// Returning true asks the base class to reload fully after a save.
        /// </summary>
        protected override bool FullReloadAfterSave
        {
            get { return true; }
        }
    }
}
