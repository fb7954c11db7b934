namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// How a field of a transport class is typed in the server's schema.
  /// </summary>
  public enum FieldType
  {
    Xsi
  }
}
