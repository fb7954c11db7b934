namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    using Base.Property;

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
