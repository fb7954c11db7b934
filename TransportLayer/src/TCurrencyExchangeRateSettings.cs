/*
 * Settings wrapping a TCurrencyExchangeRate with an autoUpdatable flag, the retriverName string
 * and a nullable rate update date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TCurrencyExchangeRateSettings: TIdentifiableTransportObject {

  public bool autoUpdatable;
  public TCurrencyExchangeRate rate;
  public DateTime? rateUpdateDate;
  public string retriverName;
}
}
