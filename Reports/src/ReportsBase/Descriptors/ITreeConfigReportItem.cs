using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// A node of an explorer's report tree: a report or a folder, with the nodes shown under it.
    /// </summary>
    public interface ITreeConfigReportItem
    {
        string Title { get; }

        ICollection<ITreeConfigReportItem> ReportTree { get; }
    }
}
