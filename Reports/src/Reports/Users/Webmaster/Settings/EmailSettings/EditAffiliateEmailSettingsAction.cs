/*
 * Saves edited affiliate email settings by sending the open BLWebmasterMailSettings to the server
 * under the SET_W_MASTER_MAIL_SETTINGS method. The base action handles the save flow and the
 * permission check.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings
{
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.BizLogic;

    internal class EditAffiliateEmailSettingsAction : SaveOpenedObjectSingleAction
    {
        public override string GetCaption() => 
            "Edit email settings";

        protected override string Permission => 
            "Edit affiliate email settings (Affiliate Explorer)";

        protected override MethodId SaveMethodId => 
            MethodIdCM.SET_W_MASTER_MAIL_SETTINGS;

        /// <summary>
        /// The cast throws if the opened object is of another type. The parameters are positional:
        /// mass flag, system flag, then a GUID array built from the single affiliate's GUID.
        /// </summary>
        protected override object[] GetSaveParameters(BLBase obj)
        {
            BLWebmasterMailSettings webmasterMailSettings = (BLWebmasterMailSettings) obj;

            return 
                new object[]
                {
                    webmasterMailSettings.MassSending,
                    webmasterMailSettings.SystemSending,
                    TLConverter.PrepareGUIDArray(webmasterMailSettings.Webmaster.Guid)
                };
        }
    }
}
