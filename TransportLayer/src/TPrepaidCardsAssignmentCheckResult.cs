/*
 * Result of a prepaid card assignment check: a valid flag, error flags, active, inactive and owner
 * counts, inactive cost and per-range results, with no multiple-owners flag unlike the activation
 * check.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsAssignmentCheckResult: TBaseTransportObject {

  public int activeCount;

  public TMoney[] inactiveCost;

  public int inactiveCount;

  public bool invalidStatusError;

  public bool noCardsError;

  public int ownersCount;

  public TPrepaidCardsRangeCheckResult[] rangeCheckResults;

  public bool tooManyCardsError;

  public bool valid;

}
}
