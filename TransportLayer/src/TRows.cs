namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Rows of a table, each a row of cells.
  /// </summary>
  public class TRows : TBaseTransportObject
  {
    public TCell[][] rows;
  }
}
