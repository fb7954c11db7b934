/*
 * Filter for the player awards list report. It keeps the award filter it derives from and sets
 * only the order in which that filter's properties are listed. Each constructor passes its
 * arguments straight to the base, including the one used when the Serializable filter is restored.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// Filter for awards list report.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    [Paging]
    class PlayerAwardsListReportFilter : BLPlayerAwardFilter
    {
        #region Constructors
        /// <summary> Constructor. </summary>
        protected PlayerAwardsListReportFilter(IServer server) : base(server) { }

        /// <summary> Constructor for serialization </summary>
        protected PlayerAwardsListReportFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx) { }
        /// <summary>
        /// Constructor.
        /// </summary>
        protected PlayerAwardsListReportFilter() { }
        #endregion //Constructors

        public override string[] GetOrderProperties()
        {
            // Properties are listed as the date range, then the medal name, then the grantee.
            // These are plain strings, so renaming a base property would not cause a compile error
            // here.
            return new string[] { "DateRange", "MedalName", "Grantee" };
        }
    }
}
