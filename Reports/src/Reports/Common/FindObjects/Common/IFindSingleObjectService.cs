using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
	/// <summary>
	/// Interface for finding single entity.
	/// </summary>
	/// <typeparam name="T">Entity type.</typeparam>
	internal interface IFindSingleObjectService<T> : IFindObjectService<T>
	{
		/// <summary>
		/// Finds object by mask.
		/// </summary>
		Task<FindObjects<T>> Find(string mask);
	}
}
