/*
 * Deposit bonus settings per currency, payment system, type and optional player; @default needs
 * the verbatim prefix because default is a keyword.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
public class TDepositBonusSettings: TIdentifiableTransportObject {

  public TAbstractBonusSetting[] bonusesSettings;
  public TGuid currency;
  public bool @default;
  public TDecimal minDepositAmount;
  public TGuid paymentSystem;
  public TPlayer player;
  public TTextSource[] rewardsMemo;
  public TGuid type;
}
}
