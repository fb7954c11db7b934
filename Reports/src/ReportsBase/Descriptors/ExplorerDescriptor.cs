using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// Describes an explorer: its name, the report opened for its root object, the report tree
    /// and the actions on the root object. Explorers are found by Id in ExplorerRegistry.
    /// </summary>
    public abstract class ExplorerDescriptor
    {
        public abstract string Id { get; }

        public abstract string Name { get; }

        public abstract string ShortName { get; }

        /// <summary>
        /// The report that shows the explorer's root object; null when the explorer has none.
        /// </summary>
        public virtual ReportDescriptor RootReport => null;

        public virtual ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[0];

        public virtual IReadOnlyList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[0];
    }
}
