/*
 * Base for actions that change the run status of the selected statistics. After the shared
 * confirmation step, it picks the Active or Stoped status constant according to enableStatistics
 * and sends it with the selected GUIDs through the service. Subclasses supply the flag and the
 * action name through the constructor.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal abstract class BaseSetStatisticsStatusActionLogic : BaseStatisticsActionLogic
	{
		private readonly bool enableStatistics;

		protected BaseSetStatisticsStatusActionLogic(PlayerStatisticsService service, System.Collections.Generic.ICollection<BLBaseGUID> guids, string statisticName, IServer server, string actionName, bool enableStatistics) : base(service, guids, statisticName, server, actionName)
		{
			this.enableStatistics = enableStatistics;
		}

		/// <summary>
		/// Asks with a plain yes/no question, unlike the warning dialog used by the delete action.
		/// </summary>
		protected override DialogResult ShowQuestion(string question)
		{
			return MessageHelper.ShowQuestionMessageYesNo(question);
		}

		protected override void CallAction()
		{
			// The status constants come from the server's cached session constants, so the GUID
			// sent matches the server this action targets.
			BLPlayerStatsSettingsStatus playerStatsStatus = SessionDataCache.Instance[this.Server].Constants.PlayerStatsSettingsStatus;
			BLBaseGUID statusGuid = this.enableStatistics ? playerStatsStatus.Active : playerStatsStatus.Stoped;

			this.Service.SetStatisticsStatus(this.Guids, statusGuid);
		}
	}
}
