namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    /// <summary>
    /// The state of a report request on the server.
    /// </summary>
    internal enum RequestedReportStatus
    {
        Selected,
        Processing,
        Completed,
        Error,
        Canceled
    }
}
