/*
 * Carries the list of affiliate ids for the email settings report. GetTransport sends them as a
 * GUID array made by TLConverter.PrepareGUIDArray.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings
{
    using System;
    using System.Runtime.Serialization;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;

    /// <summary>
    /// Filter of the affiliate's email settings: the affiliates by id (getWMasterMailSettings
    /// takes the id list itself).
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    internal class BLWebmasterMailSettingsFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Not serialized, so a filter restored through the SerializationInfo constructor has null
        /// Ids until they are assigned again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList webmasterIds;

        protected BLWebmasterMailSettingsFilter()
        {
        }

        protected BLWebmasterMailSettingsFilter(IServer server)
            : base(server)
        {
        }

        protected BLWebmasterMailSettingsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get => webmasterIds;
            set => webmasterIds = value;
        }

        /// <summary>
        /// Reads the field at call time, so Ids must be set before the report asks for its
        /// transport.
        /// </summary>
        public override object GetTransport() =>
            TLConverter.PrepareGUIDArray(webmasterIds);
    }
}
