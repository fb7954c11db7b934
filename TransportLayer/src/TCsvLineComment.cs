namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// What was wrong with one line of an imported CSV file (numbered from 1).
  /// </summary>
  public class TCsvLineComment : TBaseTransportObject
  {
    public string comment;
    public int line;
  }
}
