namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A message the administration writes to the chat of the tables named.
  /// </summary>
  public class TSendMessageToChatOfTableArgs : TBaseTransportObject
  {
    public string message;
    public TGuid[] tableIds;
  }
}
