/*
 * Opens the details window for one selected requested report, gathering into a bean the report
 * together with the session's report types and column configs that the window needs to show it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

/// <summary>
/// Opens the details of the selected report request: its type, dates, status, initiator and
/// the filter it was made with.
/// </summary>
internal class ViewRequestDetailsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "View details";
    }

    protected override string Permission => "Requested reports list";

    protected override void Execute(BLBase selectedObject)
    {
        // Taken for the selected row's own server, so the types and configs match the server that
        // holds the report.
        BLSessionData sessionData = SessionDataCache.Instance[selectedObject.Server];
        // Any row type other than BLRequestedReport makes the cast throw InvalidCastException.
        var bean = new ViewRequestReportDetailsBean
        {
            RequestedReport = (BLRequestedReport)selectedObject,
            RequestedReportTypes = sessionData.Constants.RequestedReportTypes,
            ActivePlayersListColumnsConfig = sessionData.ActivePlayersListColumnsConfig,
            TopPlayersColumnsConfig = sessionData.TopPlayersColumnsConfig
        };
        // Each run builds a fresh form and presenter.
        new ViewRequestReportDetailsPresenter(new ViewRequestReportDetailsForm(), bean).Show();
    }
}
