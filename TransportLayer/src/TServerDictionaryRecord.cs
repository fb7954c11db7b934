/*
 * One server dictionary entry, holding the dictionary, a string id, a name and a flag for being
 * hidden by features.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TServerDictionaryRecord : TIdentifiableTransportObject
  {
    public string dictionary;
    public string stringId;
    public string name;
    public bool hiddenByFeatures;
  }
}
