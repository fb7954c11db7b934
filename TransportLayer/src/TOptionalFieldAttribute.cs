using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Marks a field that may be left out; defaultValue is the server's value when it is.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field)]
  public class TOptionalFieldAttribute : Attribute
  {
    public string defaultValue;
  }
}
