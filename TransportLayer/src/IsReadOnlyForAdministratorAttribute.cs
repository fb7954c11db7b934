using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Marks a transport class that administrators may view but not change.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
  public class IsReadOnlyForAdministratorAttribute : Attribute
  {
  }
}
