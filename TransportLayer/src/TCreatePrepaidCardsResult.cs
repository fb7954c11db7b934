/*
 * Result of creating prepaid cards: success flag, series, nullable expiry date, stored file
 * content and the nominal price as TDecimal rather than TMoney.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCreatePrepaidCardsResult: TBaseTransportObject {

  public DateTime? expirationDate;

  public TStoredFileContent fileContent;

  public TDecimal nominalPrice;

  public string series;

  public bool success;

}
}
