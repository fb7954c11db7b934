/*
 * Collects the validation errors for one language's template. Each text field of
 * TEmailTemplateText has its own TEmailTemplateValidationError array here, matched by name, so an
 * error is always read against the field its array is named for.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateValidationErrors : TIdentifiableTransportObject
  {
    public TEmailTemplateValidationError[] fromEmailErrors;
    public TEmailTemplateValidationError[] fromNameErrors;
    public TGuid language;
    public TEmailTemplateValidationError[] subjectErrors;
    public TEmailTemplateValidationError[] textErrors;
    public TEmailTemplateValidationError[] toEmailErrors;
    public TEmailTemplateValidationError[] toNameErrors;
  }
}
