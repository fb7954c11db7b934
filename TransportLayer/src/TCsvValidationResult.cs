namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Whether an imported CSV file was taken, and what was wrong with which of its lines.
  /// </summary>
  public class TCsvValidationResult : TBaseTransportObject
  {
    public TCsvLineComment[] comments;
    public bool success;
  }
}
