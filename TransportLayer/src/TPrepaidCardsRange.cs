/*
 * Card number range given by low and high card numbers as strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsRange: TBaseTransportObject {

  public string highCardNumber;

  public string lowCardNumber;

}
}
