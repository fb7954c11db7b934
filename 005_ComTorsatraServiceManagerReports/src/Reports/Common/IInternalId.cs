using DevExpress.Mvvm;
using BaseUI.DebugLogger;
using BaseUI.GraySeaBusinessLogic.WindowManager;
using BaseUI.GraySeaBusinessLogic.Pagination;
using BaseUI.Mvvm;
using BaseUI.CommandsChangeable;
using DevExpress.Mvvm.POCO;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Geography;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Enums;
using Com.Torsatra.ServiceManager.Reports.Reports.Dialogs;
using Com.Torsatra.ServiceManager.Reports.Reports.Views.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Views.Dialogs;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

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
