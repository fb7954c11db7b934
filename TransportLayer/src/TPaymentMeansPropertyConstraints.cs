/*
 * Validation rules for a property value: a mandatory flag, nullable minimum and maximum length, a
 * regexp and an error text.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansPropertyConstraints: TBaseTransportObject {

  public string errorText;
  public bool mandatory;
  public int? maxLength;
  public int? minLength;
  public string regexp;

}
}
