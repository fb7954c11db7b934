/*
 * Describes an email template: name and whether it may change, type, languages, per-face enabling,
 * parameter names, texts, a validity flag, and an enabled flag that may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplate : TIdentifiableTransportObject
  {
    public bool? enabled;
    public string[] enabledOnFaces;
    public TGuid[] languages;
    public string name;
    public bool nameChangeable;
    public string[] parameters;
    public bool systemNotification;
    public TEmailTemplateText[] texts;
    public TGuid type;
    public bool useFaces;
    public bool valid;
  }
}
