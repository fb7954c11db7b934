using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// Bans the selected players at their table or in their tournament.
    /// </summary>
    internal abstract class BanBaseAction : MultiSelectionReportAction
    {
        /// <summary>
        /// A player can be banned while the game is on and no ban of the given (active) status
        /// holds.
        /// </summary>
        protected bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeStatus)
        {
            return data.IsStarted && !data.IsSessionClosed && (data.BanInfo == null || !activeStatus.Equals(data.BanInfo.Status));
        }
    }
}
