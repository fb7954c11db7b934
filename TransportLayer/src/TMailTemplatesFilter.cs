/*
 * Template search filter by faces, languages, template types, name and text. The returnEnabled and
 * returnDisabled flags are set separately from each other.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMailTemplatesFilter : TBaseFilter
  {
    public string[] enabledOnFaces;
    public TGuid[] languages;
    public string name;
    public bool returnDisabled;
    public bool returnEnabled;
    public TGuid[] templateTypes;
    public string text;
  }
}
