namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// What an audit log record is about: a player, a game machine, a clan...
  /// </summary>
  public class TAuditLogObject : TIdentifiableTransportObject
  {
    public string objectName;
    public TGuid objectType;
  }
}
