using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

/// <summary>
/// The details of a report request, a caption and its value a line: the request itself, the
/// player columns chosen, then the filters, or a notice that there were none.
/// </summary>
internal class ViewRequestReportDetailsForm : Form
{
    private readonly ListView lines = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
    private ViewRequestReportDetailsPresenter presenter;
    private bool visibleColumnsShown = true;
    private bool hasFilters;

    public ViewRequestReportDetailsForm()
    {
        Text = "Report request details";
        Width = 500;
        Height = 400;
        lines.Columns.Add("", 150);
        lines.Columns.Add("", 320);
        Controls.Add(lines);
    }

    public void SetPresenter(ViewRequestReportDetailsPresenter presenter)
    {
        this.presenter = presenter;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        presenter.Load();
        if (!hasFilters)
            AddLine("Filters", "No filters");
    }

    /// <summary>
    /// The captions and values shown, in order.
    /// </summary>
    public IReadOnlyList<(string caption, string value)> Lines =>
        lines.Items.Cast<ListViewItem>().Select(item => (item.Text, item.SubItems[1].Text)).ToList();

    public void SetReportType(string reportType) => AddLine("Report type", reportType);

    public void SetRequested(DateTime? requested) => AddLine("Request date", requested?.ToString());

    public void SetCurrentStatus(string status) => AddLine("Status", status);

    public void SetReportId(string reportId) => AddLine("Report ID", reportId);

    public void SetInitiator(string initiator) => AddLine("Initiator", initiator);

    public void SetCompleted(DateTime? completed) => AddLine("Complete date", completed?.ToString());

    public void HideVisibleColumns()
    {
        visibleColumnsShown = false;
    }

    public void HideNoFilters()
    {
        hasFilters = true;
    }

    public void AddValue(string caption, string value) => AddLine(caption, value);

    /// <summary>
    /// A selection shows "All" when all were chosen, else the names chosen.
    /// </summary>
    public void AddValues(string caption, (bool all, IReadOnlyList<string> names) values)
    {
        AddLine(caption, values.all ? "All" : string.Join(", ", values.names));
    }

    public void AddPlayersListColumns(IReadOnlyList<ICollection<string>> columns)
    {
        if (visibleColumnsShown)
            AddLine("Visible columns", string.Join("; ", columns.Select(group => string.Join(", ", group))));
    }

    private void AddLine(string caption, string value)
    {
        lines.Items.Add(new ListViewItem(new[] { caption, value ?? string.Empty }));
    }
}
