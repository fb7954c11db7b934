/*
 * Identifiable payment means list row: number, type, status, details, user, approved deposit and
 * withdrawal counts with their last dates, and nullable creation and last update dates.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansListItem: TIdentifiableTransportObject {

  public int approvedDepositsNumber;
  public int approvedWithdrawalsNumber;
  public DateTime? creationDate;
  public string details;
  public DateTime? lastApprovedDepositsDate;
  public DateTime? lastApprovedWithdrawalsDate;
  public DateTime? lastUpdate;
  public string pmNumber;
  public TGuid status;
  public TGuid type;
  public TUser user;

}
}
