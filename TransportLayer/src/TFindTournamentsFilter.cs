/*
 * TBaseFilter criteria for tournaments: a caption, a single pocket guid, and arrays of game names,
 * statuses, tournament guids and tourney types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFindTournamentsFilter : TBaseFilter
	{
		public string caption;
		public string[] gameNames;
		public TGuid pocket;
		public TGuid[] statuses;
		public TGuid[] tournamentGuids;
		public TGuid[] tourneyTypes;

		public TFindTournamentsFilter()
		{
		}
	}
}
