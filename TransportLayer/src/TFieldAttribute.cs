using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Names the server's field that a transport field stands for.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field)]
  public class TFieldAttribute : Attribute
  {
    public string name;
    public FieldType type;
  }
}
