/*
 * Identifiable prepaid card: number, activation code, nominal price, status, and the creator,
 * owner and activator with nullable creation, assign, activation and expiry dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCard: TIdentifiableTransportObject {

  public string activationCode;
  public DateTime? activationDate;
  public TUser activator;
  public DateTime? assignDate;
  public string cardNumber;
  public DateTime? creationDate;
  public TUser creator;
  public DateTime? expirationDate;
  public TMoney nominalPrice;
  public TUser owner;
  public TGuid status;

}
}
