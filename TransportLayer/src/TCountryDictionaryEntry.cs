/*
 * Adds a country name to an identifiable transport object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCountryDictionaryEntry : TIdentifiableTransportObject
  {
    public string name;
  }
}
