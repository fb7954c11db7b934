using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    /// <summary>
    /// Shows server-built texts in a report cell as HTML, one source a line.
    /// </summary>
    internal class BLTextSourcesPropertyDescriptor : ReportPropertyDescriptor<BLTextSources>
    {
        public BLTextSourcesPropertyDescriptor()
        {
            HasValueFormatter(textSources => textSources.Format());
            AsMemo();
            AsHtml();
        }
    }
}
