/*
 * Loads the per-player deposit limits list by passing the server two load parameters: the GUIDs of
 * the context objects and the list's filter.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    class BLDepositLimitsForPlayerList : BLViewListBase
    {
        protected override object[] GetLoadParameters()
        {
            // Every context object must be a BLBaseGUID, or Cast throws an InvalidCastException
            // while the sequence is enumerated by ToList.
            return new object[]
            {
                Enumerable.Cast<BLBaseGUID>(ContextIdObjects).ToList().PrepareGUIDArray(),
                FilterLoad
            };
        }
    }
}
