/*
 * Confirm-then-act template for actions on one or more selected statistics. Call builds the
 * question, shows it through the subclass's dialog, and runs the subclass's CallAction only when
 * the answer is Yes. The service, the GUID collection, the server and the names are fixed at
 * construction and shared with subclasses.
 */
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal abstract class BaseStatisticsActionLogic
	{
		#region Construction & Destruction

		public BaseStatisticsActionLogic(
			PlayerStatisticsService service,
			System.Collections.Generic.ICollection<BLBaseGUID> guids,
			string statisticName,
			IServer server,
			string actionName)
		{
			this.statisticName = statisticName;
			this.actionName = actionName;

			this.Service = service;
			this.Guids = guids;
			this.Server = server;
		}

		#endregion

		protected abstract DialogResult ShowQuestion(string question);

		protected abstract void CallAction();

		public void Call()
		{
			string question = this.GetQuestionMessage();
			DialogResult dialogResult = this.ShowQuestion(question);

			// Any answer other than Yes ends the call here without reaching the service.
			if (dialogResult != DialogResult.Yes)
			{
				return;
			}

			this.CallAction();
		}

		/// <summary>
		/// Zero or one GUID names the statistic: with actionName "Delete" and the name "Daily", the
		/// result is "Delete statistics 'Daily'?". Two or more GUIDs show the count instead, for
		/// example "Delete &lt;b&gt;3&lt;/b&gt; selected statistics?", with the count wrapped in
		/// &lt;b&gt; tags.
		/// </summary>
		protected virtual string GetQuestionMessage()
		{
			int statisticsCount = this.Guids.Count;

			if (statisticsCount <= 1)
			{
				return $"{this.actionName} statistics '{this.statisticName}'?";
			}

			return $"{this.actionName} <b>{statisticsCount}</b> selected statistics?";
		}

		#region Protected members

		protected readonly IServer Server;
		protected readonly PlayerStatisticsService Service;
		protected readonly System.Collections.Generic.ICollection<BLBaseGUID> Guids;

		protected readonly string actionName;
		protected readonly string statisticName;

		#endregion
	}
}
