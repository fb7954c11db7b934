namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Poker tournament settings adding a blind structure reference and a boost flag.
	/// </summary>
	public class TPokerTournamentSettings : TAbstractTournamentSettings
	{
		public TGuid blindId;
		public bool boostPoker;

		public TPokerTournamentSettings()
		{
		}
	}
}
