using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
	/// <summary>
	/// Common interface for finding single or multi entities.
	/// </summary>
	internal interface IFindObjectView
	{
		/// <summary>
		/// Gets the description of entity, which will be found.
		/// </summary>
		string ObjectType { get; }
		
		/// <summary>
		/// Gets or sets the entity filter.
		/// </summary>
		string Mask { get; set; }
		
		/// <summary>
		/// Sets the value indicates the ability of finding entities.
		/// </summary>
		bool FindEnabled { set; }
		
		/// <summary>
		/// Sets the value indicates the ability of "Find" entity action.
		/// </summary>
		bool AllowFind { set; }
		
		/// <summary>
		/// Sets the value indicates the ability of "Delete" entity action.
		/// </summary>
		bool AllowDelete { set; }
		
		/// <summary>
		/// Sets the value indicates the ability of "View" entity action.
		/// </summary>
		bool AllowView { set; }
		
		/// <summary>
		/// Sets the value indicates the ability of "Edit" entity action.
		/// </summary>
		bool AllowEdit { set; }
		
		/// <summary>
		/// Shows the description for executed search.
		/// </summary>
		void ShowInfo(string info, bool showIcon);
		
		/// <summary>
		/// Shows the error message for executed search.
		/// </summary>
		void ShowError(string error);
		
		/// <summary>
		/// Hides error.
		/// </summary>
		void HideError();
		
		/// <summary>
		/// Sets the found entities into the view.
		/// </summary>
		void SetResult<T>(IReadOnlyList<T> objects);
		
		/// <summary>
		/// Sets the value indicating the result header info.
		/// </summary>
		string ResultHeaderInfo { set; }

        /// <summary>
        /// Sets the value indicating the result footer info.
        /// </summary>
        string ResultFooterInfo { set; }

        /// <summary>
        /// Sets the action expression for finding entities.
        /// </summary>
        Action Find { set; }

        /// <summary>
        /// Sets the action expression for deleting entities.
        /// </summary>
        Action Delete { set; }

        /// <summary>
        /// Sets the action expression for editing entities.
        /// </summary>
        Action EditValueChanged { set; }

        /// <summary>
        /// Sets the func expression for showing entities.
        /// </summary>
        Func<bool> IsSelected { set; }
    }
}
