/*
 * Extends the base payment means list filter with a user login string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansListFilter: TPaymentMeansListBaseFilter {

  public string userLogin;

}
}
