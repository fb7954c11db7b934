/*
 * Holds a game name and the array of its weight table parameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TWeightTable : TIdentifiableTransportObject
  {
    public string gameName;
    public TWeightTableParameter[] parameters;
  }
}
