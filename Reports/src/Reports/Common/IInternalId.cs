using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
	/// <summary>
	/// Interface for torsatra format( which support link, such as player login, id etc.).
	/// </summary>
	internal interface IInternalId
	{
		/// <summary>
		/// Gets a value indicating the InternalIdLink property.
		/// </summary>
		string InternalIdLink { get; }
	}
}
