using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi
{
	/// <summary>
	/// Interface for finding several entities.
	/// </summary>
	/// <typeparam name="T">Entity type.</typeparam>
	internal interface IFindMultiObjectsView<T> : IFindObjectView
	{
        /// <summary>
        /// Sets the action expression, indicating selected entities.
        /// </summary>
        Action<System.Collections.Generic.IReadOnlyList<T>> Select { set; }
    }
}
