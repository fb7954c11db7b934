/*
 * One validation problem found in a template field, given as a description plus integer position
 * and length; no range is enforced on these values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateValidationError : TIdentifiableTransportObject
  {
    public string description;
    public int length;
    public int position;
  }
}
