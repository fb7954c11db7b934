using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// Describes a report: the server method that loads it, the filter it sends, the type of its
    /// rows, who may open it and the actions on its rows. ReportContext runs it.
    /// </summary>
    public abstract class ReportDescriptor
    {
        public abstract string Title { get; }

        public abstract MethodId LoadingMethodId { get; }

        /// <summary>
        /// The type of the rows, built from the transport objects that the loading method returns.
        /// </summary>
        public abstract Type TargetObjectType { get; }

        /// <summary>
        /// The filter type; the report creates it for the server and turns it into the transport
        /// filter that the loading method takes.
        /// </summary>
        public abstract Type FilterReportType { get; }

        public abstract PermissionsInfo PermissionsInfo { get; }

        public virtual IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[0];

        /// <summary>
        /// The action run by a double click on a row; null when there is none.
        /// </summary>
        public virtual Type DefaultActionType => null;

        public virtual ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[0];

        public virtual bool VisibleFilter => true;

        /// <summary>
        /// Shows the first row as a card of its properties instead of a grid.
        /// </summary>
        public virtual bool IsShowAsCard => false;

        /// <summary>
        /// Whether the whole report is reloaded after an action that reports changed objects,
        /// rather than only the changed rows.
        /// </summary>
        public virtual bool FullReloadByChangedObjects => false;

        /// <summary>
        /// The report context class that runs this report.
        /// </summary>
        public virtual Type ReportContexType => typeof(ReportGridContext);

        /// <summary>
        /// The help page of the report; null when it has none.
        /// </summary>
        public virtual WebDocPage WebDocPage => null;

        /// <summary>
        /// The list object of the report; a BLViewListBase makes the loading method's arguments.
        /// Null when the method takes the filter alone.
        /// </summary>
        public virtual Type ListType => null;

        /// <summary>
        /// Limits this report, opened from the node below another report, to the rows selected in
        /// that report (the table whose hands are shown) or to the query of its last load; a report
        /// that no row limits leaves the filter as it is.
        /// </summary>
        public virtual void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
        {
        }
    }
}
