/*
 * Base filter for payment means lists by number, status, type, last deposit range and has or no
 * deposit and withdrawal flags, extended by the agent, player and login filters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansListBaseFilter: TBaseFilter {

  public bool hasDeposits;
  public bool hasWithdrawals;
  public TDateRange lastDeposit;
  public bool noDeposits;
  public bool noWithdrawals;
  public string pmNumber;
  public TGuid[] status;
  public TGuid[] type;

}
}
