/*
 * Identifiable withdrawal export row with beneficiaryName, bankIfscCode, panCardNumber,
 * custRefNumber, charged amount, payment means number, nullable start date and user.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TExportWithdrawal: TIdentifiableTransportObject {

  public string bankIfscCode;
  public string beneficiaryName;
  public TMoney chargedAmount;
  public string custRefNumber;
  public TGuid internalId;
  public string panCardNumber;
  public string paymentMeansNumber;
  public DateTime? startDate;
  public TUser user;

}
}
