/*
 * Business-layer wrapper for a GeoIP provider record. The constructor copies the transport fields,
 * converting the dates and the type id, and ConverToTransport builds a transport object back.
 * After construction, only UpdatePeriodDays can change.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System;

    internal class BLGeoIpProvider : BLBaseEditable<TGeoIpProvider>
    {
        private readonly bool active;

        private readonly DateTime? lastUpdateDate;

        private readonly DateTime? releaseDate;

        private readonly BLBaseGUID type;

        private readonly bool updateInProgress;

        /// <summary>
        /// The only non-readonly field, changed through UpdatePeriodDays.
        /// </summary>
        private int updatePeriodDays;

        protected BLGeoIpProvider(TGeoIpProvider transport, IServer server)
            : base(transport, server)
        {
            this.active = transport.active;
            // A missing transport date leaves the field null instead of being converted.
            if (transport.lastUpdateDate != null)
            {
                this.lastUpdateDate = TLConverterBase.GetDateTime(transport.lastUpdateDate);
            }

            if (transport.releaseDate != null)
            {
                this.releaseDate = TLConverterBase.GetDateTime(transport.releaseDate);
            }

            // Converted unconditionally, unlike the two dates.
            this.type = TLConverterBase.GetBaseGUID(transport.type);
            this.updateInProgress = transport.updateInProgress;
            this.updatePeriodDays = transport.updatePeriodDays;
        }

        public bool Active
        {
            get
            {
                return this.active;
            }
        }

        public DateTime? LastUpdateDate
        {
            get
            {
                return this.lastUpdateDate;
            }
        }

        public DateTime? ReleaseDate
        {
            get
            {
                return this.releaseDate;
            }
        }

        public BLBaseGUID Type
        {
            get
            {
                return this.type;
            }
        }

        public bool UpdateInProgress
        {
            get
            {
                return this.updateInProgress;
            }
        }

        public int UpdatePeriodDays
        {
            get
            {
                return this.updatePeriodDays;
            }

            set
            {
                this.updatePeriodDays = value;
            }
        }

        protected override TGeoIpProvider ConverToTransport()
        {
            // Only active, type and the update period are written back. The dates and the
            // in-progress flag are left unset, and UpdatePeriodDays is the only value here that
            // can differ from what was loaded.
            return new TGeoIpProvider
            {
                active = this.active,
                type = TLConverter.PrepareGuid(this.type),
                updatePeriodDays = this.updatePeriodDays
            };
        }
    }
}
