namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A table of cells: its header rows, its body rows and its footer rows.
  /// </summary>
  public class TTable : TIdentifiableTransportObject
  {
    public TFooter footer;
    public THeader header;
    public TRows rows;
  }
}
