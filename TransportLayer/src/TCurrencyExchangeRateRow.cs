/*
 * Report row wrapping a TCurrencyExchangeRate with faces, hasWallet and autoUpdatable flags,
 * lastChangeDetails and the retriverName string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
public class TCurrencyExchangeRateRow: TIdentifiableTransportObject {

  public bool autoUpdatable;
  public string[] faces;
  public bool hasWallet;
  public string lastChangeDetails;
  public TCurrencyExchangeRate rate;
  public string retriverName;
}
}
