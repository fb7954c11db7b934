/*
 * Holds candidates and a separate totalCount that nothing here ties to the array length.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestParticipantCandidatesList : TIdentifiableTransportObject
  {
    public TContestParticipantCandidate[] candidates;
    public int totalCount;
  }
}
