/*
 * Identifiable payment transaction: operation type, status, order amount, payment means and
 * system, external ids and date, first and fraud deposit flags, deposit details, elapsed time,
 * comment, the initiator and user, and the user's face.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransaction: TIdentifiableTransportObject {

  public string comment;
  public DateTime? date;
  public string depositDetails;
  public long elapsedTime;
  public DateTime? externalDate;
  public string externalId;
  public string externalId2;
  public bool firstDeposit;
  public bool fraudDeposit;
  public TUser initiator;
  public TGuid internalId;
  public TGuid operationType;
  public TCurrencyMoney orderAmount;
  public TGuid paymentMeansGuid;
  public string paymentMeansNumber;
  public TGuid paymentSystemType;
  public TGuid status;
  public TUser user;
  public string userFace;

}
}
