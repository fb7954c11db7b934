using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
	/// <summary>
	/// Common interface for finding entities.
	/// </summary>
	/// <typeparam name="T">Entity type.</typeparam>
	internal interface IFindObjectService<T>
	{
		/// <summary>
		/// Occurs when object is found.
		/// </summary>
		event Action<bool, int, IReadOnlyList<T>> OnFound;
	}
}
