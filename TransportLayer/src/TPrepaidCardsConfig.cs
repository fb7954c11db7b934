/*
 * Prepaid card configuration as ints: max cards in a transaction, notation, and number, PIN and
 * series lengths.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardsConfig: TBaseTransportObject {

  public int maxCardsInTransaction;

  public int notation;

  public int numberLength;

  public int pinLength;

  public int seriesLength;

}
}
