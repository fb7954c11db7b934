namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Action history filter by date, initiator mask, login, operation and tournament.
	/// </summary>
	public class TTournamentActionsHistoryFilter : TBaseFilter
	{
		public TDateRange date;
		public string initiatorMask;
		public TPlayerLogin login;
		public TGuid[] operationTypes;
		public TGuid[] tournamentGuids;

		public TTournamentActionsHistoryFilter()
		{
		}
	}
}
