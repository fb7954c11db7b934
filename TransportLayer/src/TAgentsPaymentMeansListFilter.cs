/*
 * Extends the base payment means list filter with agent GUIDs to narrow the list by.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TAgentsPaymentMeansListFilter: TPaymentMeansListBaseFilter {

  public TGuid[] agentGuids;

}
}
