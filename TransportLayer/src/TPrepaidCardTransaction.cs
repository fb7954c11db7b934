/*
 * Identifiable prepaid card transaction: type, nullable date, card number, nominal, expiry,
 * reason, and the initiator, activator, owner and target owner.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPrepaidCardTransaction: TIdentifiableTransportObject {

  public TUser activator;
  public string cardNumber;
  public DateTime? expirationDate;
  public TUser initiator;
  public TCurrencyMoney nominal;
  public TUser owner;
  public string reason;
  public TUser targetOwner;
  public DateTime? transactionDate;
  public TGuid transactionType;

}
}
