namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TCountryDictionaryEntry : TIdentifiableTransportObject
  {
  }
}
