/*
 * Describes an email template type: its name, the names of its parameters, and flags for creatable
 * and useFaces.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplateType : TIdentifiableTransportObject
  {
    public bool creatable;
    public string name;
    public string[] parameters;
    public bool useFaces;
  }
}
