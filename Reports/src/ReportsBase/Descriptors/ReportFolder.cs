using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Descriptors
{
    /// <summary>
    /// A folder of an explorer's report tree; it loads nothing and only groups its nodes.
    /// </summary>
    public class ReportFolder : ITreeConfigReportItem
    {
        private readonly ITreeConfigReportItem[] reportTree;

        public ReportFolder(string title, params ITreeConfigReportItem[] reportTree)
        {
            Title = title;
            this.reportTree = reportTree;
        }

        public virtual string Title { get; }

        public virtual ICollection<ITreeConfigReportItem> ReportTree => reportTree;
    }
}
