namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Poker tournament settings adding a blind structure reference, a boost flag
	/// and whether inactive players are kicked out.
	/// </summary>
	public class TPokerTournamentSettings : TAbstractTournamentSettings
	{
		public TGuid blindId;
		public bool boostPoker;
		public bool kickOutInactivePlayers;

		public TPokerTournamentSettings()
		{
		}
	}
}
