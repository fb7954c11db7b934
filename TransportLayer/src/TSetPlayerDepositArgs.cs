/*
 * Arguments for a player deposit, with the same fields as TMakeAgentDepositArgs but playerGuid in
 * place of agentGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TSetPlayerDepositArgs: TBaseTransportObject {

  public TMoney amount;

  public TGuid currency;

  public string note;

  public TGuid paymentMeansGuid;

  public TGuid playerGuid;

  public string referenceNumber;

  public TGuid type;

}
}
