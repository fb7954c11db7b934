/*
 * Delete variant of the statistics action. It fixes the action name to "Delete", appends an
 * irreversibility note to the question, asks with a warning dialog, and on Yes has the service
 * delete every chosen GUID.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class DeleteStatisticsActionLogic : BaseStatisticsActionLogic
	{
		public DeleteStatisticsActionLogic(
			PlayerStatisticsService service,
			System.Collections.Generic.ICollection<BLBaseGUID> guids,
			IServer server,
			string statisticName) :
			base(service, guids, statisticName, server, "Delete")
		{
		}

		protected override string GetQuestionMessage()
		{
			// For one statistic named Daily, this gives "Delete statistics 'Daily'?" followed by a
			// new line and the note.
			return base.GetQuestionMessage() + "\nThis action can not be reverted.";
		}

		protected override DialogResult ShowQuestion(string question)
		{
			return MessageHelper.ShowWarningMessageYesNo(question);
		}

		protected override void CallAction()
		{
			this.Service.DeleteStatistics(this.Guids);
		}
	}
}
