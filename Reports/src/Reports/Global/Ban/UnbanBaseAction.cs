using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// Lifts the bans of the selected players at their table or in their tournament.
    /// </summary>
    internal abstract class UnbanBaseAction : MultiSelectionReportAction
    {
        /// <summary>
        /// A player can be unbanned while a ban of the given (active) status holds.
        /// </summary>
        protected bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeStatus)
        {
            return data.BanInfo != null && activeStatus.Equals(data.BanInfo.Status);
        }
    }
}
