namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// An SMS provider of the providers list: its name, type and whether messages go through it.
  /// </summary>
  public class TSmsProviderListItem : TIdentifiableTransportObject
  {
    public bool enabled;
    public string name;
    public TGuid providerType;
  }
}
