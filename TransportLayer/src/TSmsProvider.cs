namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// An SMS provider as it is read for editing and saved back.
  /// </summary>
  public class TSmsProvider : TSmsProviderListItem
  {
  }
}
