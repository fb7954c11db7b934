/*
 * Transfer limits for a player and wallet: enabled flag, single transfer maximum, amount and count
 * limits per period in days, and a sameWalletOnly flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransferLimits: TBaseTransportObject {

  public bool enabled;
  public int limitPeriodDays;
  public TMoney maxSingleTransfer;
  public TPlayer player;
  public bool sameWalletOnly;
  public TMoney transfersLimitForPeriod;
  public int transfersNumberLimitForPeriod;
  public TGuid wallet;
}
}
