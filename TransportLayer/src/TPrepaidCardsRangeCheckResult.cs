/*
 * Check result for one card range, echoing its low and high numbers with flags for empty range,
 * invalid status, multiple owners and too many cards.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsRangeCheckResult: TBaseTransportObject {

  public bool emptyRangeError;

  public string highCardNumber;

  public bool invalidStatusError;

  public string lowCardNumber;

  public bool multipleOwnersError;

  public bool tooManyCardsError;

}
}
