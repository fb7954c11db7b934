using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Timeless Tournament settings Field.
    /// </summary>
    public class ShowInactiveContestsPeriod
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ShowInactiveContestsPeriod(TShowInactiveContestsPeriod showInactiveContestsPeriod)
        {
            // Hours and Days are unit ids from the server transport, not amounts of time.
            Hours = new BLBaseGUID(0L, showInactiveContestsPeriod.HOURS); 
            Days = new BLBaseGUID(0L, showInactiveContestsPeriod.DAYS);
        }

        /// <summary>
        /// Hours value of Timeless Tournament settings.
        /// </summary>
        public BLBaseGUID Hours { get; }
        
        /// <summary>
        /// Days value of Timeless Tournament settings.
        /// </summary>
        public BLBaseGUID Days { get; }
    }
}
