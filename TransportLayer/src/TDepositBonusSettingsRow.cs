/*
 * Holds a first and a next TDepositBonusSettings in one row.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDepositBonusSettingsRow: TBaseTransportObject {

  public TDepositBonusSettings first;
  public TDepositBonusSettings next;
}
}
