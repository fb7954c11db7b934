/*
 * A weight table parameter: its identity from the base plus one string value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWeightTableParameter : TIdentifiableTransportObject
  {
    public string value;
  }
}
