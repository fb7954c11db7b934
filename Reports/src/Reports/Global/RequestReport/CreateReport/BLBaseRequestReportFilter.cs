/*
 * Abstract base for the per-report-type filters of the request wizard. Each subclass turns itself
 * into a TReportFilter. This class supplies the view-object defaults (no web doc page, no extra
 * top or bottom properties) and the edit-mask validity rules taken from the session constants of
 * the server it was built for.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    abstract class BLBaseRequestReportFilter : IViewObject, ITransportable<TReportFilter>, IValidity
    {
        /// <summary>
        /// Left unset by the parameterless constructor; SessionData, Constants and GetValidityData
        /// all look up the session cache with this value.
        /// </summary>
        protected readonly IServer server;

        protected BLBaseRequestReportFilter()
        {
        }

        protected BLBaseRequestReportFilter( IServer server )
        {
            this.server = server;
        }

        /// <summary>
        /// Looked up in the cache on every access rather than captured once, so it reflects
        /// whatever entry the cache holds at call time.
        /// </summary>
        protected BLSessionData SessionData =>
            SessionDataCache.Instance[ server ];

        protected BLConstants Constants
            => SessionData.Constants;

        public virtual WebDocPage WebDocPage
        {
            get
            {
                return null;
            }
        }

        public abstract TReportFilter CreateTransport();

        public string[ ] GetCommonTopProperties()
        {
            return new string [ ] { };
        }

        /// <summary>
        /// Null shows the filter's properties in declaration order.
        /// </summary>
        public virtual string[ ] GetOrderProperties()
        {
            return null;
        }

        public string[ ] GetCommonBottomProperties()
        {
            return new string [ ] { };
        }

        IServer IViewObject.Server => server;

        public ValidityData GetValidityData( EditMaskKeys key ) =>
            BLExpressionsValidityCheck.GetValidityData( key, Constants.ExpValCheck );
    }
}
