/*
 * Candidates array with a totalCount that is stored as its own field, not computed from the array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPokerTournamentRegistrationCandidatesList : TBaseTransportObject
	{
		public TPokerTournamentRegistrationCandidate[] candidates;
		public int totalCount;

		public TPokerTournamentRegistrationCandidatesList()
		{
		}
	}
}
