namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Settings filter adding status list and tags to the abstract filter.
	/// </summary>
	public class TTournamentSettingsFilter : TAbstractTournamentFilter
	{
		public TGuid[] status;
		public string[] tags;

		public TTournamentSettingsFilter()
		{
		}
	}
}
