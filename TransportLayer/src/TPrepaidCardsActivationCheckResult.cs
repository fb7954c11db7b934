/*
 * Result of a prepaid card activation check: a valid flag, error flags for status, multiple
 * owners, no cards and too many cards, inactive count and cost, owner and owner balance, and
 * per-range results.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsActivationCheckResult: TBaseTransportObject {

  public TMoney[] inactiveCost;

  public int inactiveCount;

  public bool invalidStatusError;

  public bool multipleOwnersError;

  public bool noCardsError;

  public TUser owner;

  public TMoney[] ownerBalance;

  public TPrepaidCardsRangeCheckResult[] rangeCheckResults;

  public bool tooManyCardsError;

  public bool valid;

}
}
