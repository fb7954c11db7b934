using System.Threading.Tasks;
using BaseUI.GraySeaBusinessLogic.WindowManager;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Exceptions;
using Com.Torsatra.ServiceManager.Reports.Common.Utils;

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
