/*
 * Identifiable payment means view with number, type, status, user, approved counts with their last
 * dates, and current and historical details as TPaymentMeansPropertyView arrays.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansView: TIdentifiableTransportObject {

  public int approvedDepositsNumber;
  public int approvedWithdrawalsNumber;
  public TPaymentMeansPropertyView[] details;
  public TPaymentMeansPropertyView[] historicalDetails;
  public DateTime? lastApprovedDepositsDate;
  public DateTime? lastApprovedWithdrawalsDate;
  public string paymentMeansNumber;
  public TGuid paymentMeansType;
  public TGuid status;
  public TUser user;

}
}
