/*
 * Arguments for creating prepaid cards: currency, nominal price, quantity, series, expiry month
 * GUID with nullable year, and export and series-extension flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCreatePrepaidCardsArgs: TBaseTransportObject {

  public TGuid currency;

  public TGuid expirationMonth;

  public int? expirationYear;

  public bool exportToFile;

  public bool extendSeriesIfExists;

  public TMoney nominalPrice;

  public int quantity;

  public string series;

}
}
