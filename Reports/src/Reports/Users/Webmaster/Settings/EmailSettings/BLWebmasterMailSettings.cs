/*
 * Holds one affiliate's two email opt-out flags for display and editing in a property grid. The
 * constructor fills it from a server transport object, resolving the affiliate through the
 * converter and copying both flags. The flags stay editable through their setters.
 * EditAffiliateEmailSettingsAction later reads them back, together with the affiliate's GUID, to
 * save them.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings
{
    using System;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    [Serializable]
    internal class BLWebmasterMailSettings : BLReportBase
    {
        /// <summary>
        /// Resolved once in the constructor. The parameterless constructor leaves it null, which is
        /// why Account checks for null.
        /// </summary>
        readonly BLWebmaster webmaster;

        bool massSending;
        bool systemSending;

        protected BLWebmasterMailSettings(
            TWebmasterMailSettings info,
            IServer server) : base(info, server)
        {
            webmaster = TLConverter.GetWebmaster(info.webmaster, server);
            massSending = info.massSending;
            systemSending = info.systemSending;
        }

        /// <summary>
        /// Leaves webmaster null and both flags false.
        /// </summary>
        protected BLWebmasterMailSettings()
        {
        }

        [CommonCategory]
        [DisplayText("Affiliate")]
        public string Account
        {
            get
            {
                // With no resolved affiliate, the grid shows an empty string instead of failing on
                // IdentifyName.
                if(webmaster == null)
                    return string.Empty;

                return webmaster.IdentifyName;
            }
        }

        [DescriptionText("Exclude affiliate email from mass mails")]
        [CommonCategory]
        [DisplayText("Mass sending")]
        public bool MassSending
        {
            get => massSending;
            set => massSending = value;
        }

        [DescriptionText("Disable system email notifications")]
        [CommonCategory]
        [DisplayText("System sending")]
        public bool SystemSending
        {
            get => systemSending;
            set => systemSending = value;
        }

        public BLWebmaster Webmaster => webmaster;

        public override string GetCaption() => 
            webmaster.GetCaption();

        /// <summary>
        /// Sets the display order of the grid rows: the read-only account first, then the two
        /// editable flags.
        /// </summary>
        public override string[] GetOrderProperties() =>  
            new[]
            {
                nameof(Account),
                nameof(MassSending),
                nameof(SystemSending)
            };
    }
}
