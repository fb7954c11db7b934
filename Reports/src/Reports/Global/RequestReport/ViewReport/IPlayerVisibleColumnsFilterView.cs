using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

/// <summary>
/// The filter view of a players report whose columns the requester chose.
/// </summary>
internal interface IPlayerVisibleColumnsFilterView
{
    IReadOnlyCollection<BLBaseGUID> VisibleColumnIds { get; }
}
