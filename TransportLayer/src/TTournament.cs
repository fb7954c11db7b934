/*
 * Identifiable tournament summary: caption, game and settings guids, player count, status and
 * tourney type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTournament : TIdentifiableTransportObject
	{
		public string caption;
		public TGuid gameId;
		public int players;
		public TGuid settingsId;
		public TGuid status;
		public TGuid tourneyType;

		public TTournament()
		{
		}
	}
}
