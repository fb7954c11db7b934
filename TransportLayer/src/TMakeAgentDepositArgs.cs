/*
 * Arguments for an agent deposit: agent GUID, amount, currency, type, payment means GUID,
 * reference number and note.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TMakeAgentDepositArgs: TBaseTransportObject {

  public TGuid agentGuid;

  public TMoney amount;

  public TGuid currency;

  public string note;

  public TGuid paymentMeansGuid;

  public string referenceNumber;

  public TGuid type;

}
}
