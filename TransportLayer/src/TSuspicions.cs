namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Ids of the kinds of suspicion that the fraud checks raise against a player.
  /// </summary>
  public class TSuspicions : TBaseTransportObject
  {
    public int apa;
    public int app;
    public int bbp;
    public int dpp;
    public int epa;
    public int fdb;
    public int fnpa;
    public int fnpp;
    public int ipp;
    public int pb;
  }
}
