using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Names the server's class that a transport class stands for.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, Inherited = false)]
  public class TClassAttribute : Attribute
  {
    public string name;
  }
}
