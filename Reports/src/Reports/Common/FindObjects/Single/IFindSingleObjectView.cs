using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
	/// <summary>
	/// Interface for finding single entity.
	/// </summary>
	/// <typeparam name="T">Entity type.</typeparam>
	internal interface IFindSingleObjectView<T> : IFindObjectView
	{
		/// <summary>
		/// Gets or sets the value of selected entity.
		/// </summary>
		T Selected { get; set; }

        /// <summary>
        /// Sets the action expression indicating selected entity.
        /// </summary>
        Action<T> Select { set; }
    }
}
