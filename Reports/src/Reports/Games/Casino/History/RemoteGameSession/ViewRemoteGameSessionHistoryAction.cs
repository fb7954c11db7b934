/*
 * Adds a "View history" action for a single selected remote game session, which opens that
 * session's history URL. The action is offered only when the URL is non-empty.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
	/// <summary>
	/// Opens history website for remote system session.
	/// </summary>
	class ViewRemoteGameSessionHistoryAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "View history";
		}

		protected override string Permission
		{
			get { return "View remote session history (Server Explorer)"; }
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast throws InvalidCastException if the selection is not a BLRemoteGameSession.
			BLRemoteGameSession selectedSession = (BLRemoteGameSession) selectedObject;
			return !string.IsNullOrEmpty(selectedSession.HistoryUrl);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLRemoteGameSession selectedSession = (BLRemoteGameSession) selectedObject;
			// Execute does not check the URL again itself.
			SystemHelpers.OpenUrl(selectedSession.HistoryUrl);
		}
	}
}
