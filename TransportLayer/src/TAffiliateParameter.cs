namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// One parameter of an affiliate revenue program: the program, the parameter and when it was
  /// last changed.
  /// </summary>
  public class TAffiliateParameter : TIdentifiableTransportObject
  {
    public System.DateTime? changeDate;
    public string parameterName;
    public string programName;
  }
}
