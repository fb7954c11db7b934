namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A tamper token of the maintenance report: its status and the operator's comment.
  /// </summary>
  public class TTamperToken : TIdentifiableTransportObject
  {
    public string comment;
    public TGuid status;
  }
}
