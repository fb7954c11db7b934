/*
 * Result of a CSV prepaid card import, holding a count and its validation result.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCsvImportPrepaidCardsResult: TBaseTransportObject {

  public int count;

  public TCsvValidationResult validationResult;

}
}
