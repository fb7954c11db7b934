// Stands in for DevExpress (Xpf.Editors.DateNavigator): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Editors.DateNavigator
{
    /// <summary>What a date navigator shows: a month's days, a year's months, or years.</summary>
    public enum DateNavigatorCalendarView
    {
        Month,
        Year,
        Years
    }
}
