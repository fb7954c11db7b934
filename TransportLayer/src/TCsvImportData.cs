namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The text of a CSV file to import and the separator of its values.
  /// </summary>
  public class TCsvImportData : TBaseTransportObject
  {
    public string content;
    public string separator;
  }
}
