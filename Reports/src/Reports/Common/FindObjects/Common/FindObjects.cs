/*
 * Carries found objects with their total count; the parameterless constructor yields an unloaded
 * result with null Objects and IsLoaded false.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
  internal class FindObjects<T>
  {
    public FindObjects(IReadOnlyList<T> objects, int totalCount)
    {
      Objects = objects;
      TotalCount = totalCount;
      IsLoaded = true;
    }

    public FindObjects()
    {
      
    }

    public IReadOnlyList<T> Objects { get; }

    public int TotalCount { get; }

    public bool IsLoaded { get;  }
  }
}
