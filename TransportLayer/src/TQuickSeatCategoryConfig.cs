namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatCategoryConfig : TBaseTransportObject
  {
    /// <summary>
    /// One config a kind of block that the category allows.
    /// </summary>
    public TQuickSeatBlockConfig[] blockConfigs;
    public TGuid guid;
    public string name;
  }
}
