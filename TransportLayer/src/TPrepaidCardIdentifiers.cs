/*
 * Selects prepaid cards by a GUID array and a number range array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardIdentifiers: TBaseTransportObject {

  public TGuid[] cardGuids;

  public TPrepaidCardsRange[] cardRanges;

}
}
