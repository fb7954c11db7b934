/*
 * Fills a read-only details form with one requested report, taken from the bean. The constructor
 * links the form and this presenter. Load then writes the report's header fields, picks which
 * visible-column lists to show by report type, and adds one row per filter property that has a
 * value. AddPlayerVisibleColumns and AddItem are helpers that only Load calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

internal class ViewRequestReportDetailsPresenter
{

    private readonly ViewRequestReportDetailsForm view;

    private readonly ViewRequestReportDetailsBean bean;

    public ViewRequestReportDetailsPresenter(ViewRequestReportDetailsForm view, ViewRequestReportDetailsBean bean)
    {
        this.view = view;
        // Registers this presenter with the form so the form can call back into it; the bean is
        // not assigned yet at this point.
        view.SetPresenter(this);
        this.bean = bean;
    }

    public void Show()
    {
        view.Show();
    }

    public void Load()
    {
        BLRequestedReport requestedReport = bean.RequestedReport;
        view.SetReportType(requestedReport.ReportType.GetCurrentItemText);
        view.SetRequested(requestedReport.Requested);
        view.SetCurrentStatus(requestedReport.StatusString);
        view.SetReportId(requestedReport.Guid.ToShortString());
        view.SetInitiator(requestedReport.Initiator);
        view.SetCompleted(requestedReport.Completed);
        var reportTypes = bean.RequestedReportTypes;
        var selected = requestedReport.ReportType.Selected;
        // Only the active-players list and top-players report types carry a column selection, and
        // each uses its own column configuration from the bean; every other type hides the columns
        // section.
        if (selected.Equals(reportTypes.ActivePlayersList))
            AddPlayerVisibleColumns(bean.ActivePlayersListColumnsConfig);
        else if (selected.Equals(reportTypes.TopPlayers))
            AddPlayerVisibleColumns(bean.TopPlayersColumnsConfig);
        else
            view.HideVisibleColumns();
        // Filter properties whose value is null are dropped. If none remain, the no-filters
        // placeholder stays visible and no rows are added.
        var filters = GetPropertyFormats(requestedReport.FilterView)
            .Where(tuple => tuple.value != null)
            .ToList();
        if (filters.Any())
        {
            view.HideNoFilters();
            foreach (var filter in filters)
                AddItem(filter.caption, filter.value);
        }
    }

    private static IReadOnlyList<(string caption, object? value)> GetPropertyFormats(
        BLBaseReportFilterView filterView)
    {
        var formatter = RequestedReportFilterViewFormatter.GetFormatter(filterView);
        return formatter.GetProperties(filterView);
    }

    private void AddPlayerVisibleColumns(IReadOnlyList<BLIdentifiableValuesGroup> valuesGroups)
    {
        // The cast holds for the two report types that Load sends here; for a filter view without
        // this interface it would throw InvalidCastException.
        var filterView = (IPlayerVisibleColumnsFilterView)bean.RequestedReport.FilterView;
        var columns = new List<ICollection<string>>();
        var visibleColumnIds = filterView.VisibleColumnIds;
        // Example: visible ids {a, c} and a group with pairs a→"Name", b→"Email", c→"Country" give
        // ["Name", "Country"], while a group with no matching key adds nothing. A null or empty id
        // list hides the section instead.
        if (visibleColumnIds is { Count: > 0 })
        {
            foreach (var valuesGroup in valuesGroups)
            {
                var names = valuesGroup.Values
                    .Where(pair => visibleColumnIds.Contains(pair.Key))
                    .Select(pair => pair.Value).ToList();
                if (!names.IsEmpty())
                    columns.Add(names);
            }
        }
        else
            view.HideVisibleColumns();

        // This runs even after the section is hidden, and then passes an empty list.
        view.AddPlayersListColumns(columns);
    }

    private void AddItem(string caption, object? value)
    {
        // Only strings and (bool, string list) tuples are supported, and any other type throws.
        // Here value is never null because Load drops null values first.
        switch (value)
        {
            case string stringValue:
                view.AddValue(caption, stringValue);
                break;
            case ValueTuple<bool, IReadOnlyList<string>> values:
                view.AddValues(caption, values);
                break;
            default:
                throw new TorsatraException($"Unsupported type: {value.GetType()}");
        }
    }
}
