/*
 * Email template content for one language: sender and recipient emails and names, subject and body
 * text, all held as plain strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateText : TIdentifiableTransportObject
  {
    public string fromEmail;
    public string fromName;
    public TGuid language;
    public string subject;
    public string text;
    public string toEmail;
    public string toName;
  }
}
