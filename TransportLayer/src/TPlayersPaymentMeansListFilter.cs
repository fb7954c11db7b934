/*
 * Extends the base payment means list filter with player GUIDs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPlayersPaymentMeansListFilter: TPaymentMeansListBaseFilter {

  public TGuid[] playerGuids;

}
}
