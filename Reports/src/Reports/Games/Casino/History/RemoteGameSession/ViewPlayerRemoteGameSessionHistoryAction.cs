namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
	/// <summary>
	/// Opens history website for remote player session.
	/// </summary>
	class ViewPlayerRemoteGameSessionHistoryAction : ViewRemoteGameSessionHistoryAction
	{
		/// <summary>
		/// Only the permission differs from the base action, so the same history page can be
		/// granted separately for Player Explorer.
		/// </summary>
		protected override string Permission
		{
			get { return "View remote session history (Player Explorer)"; }
		}
	}
}
