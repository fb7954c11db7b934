// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Xpf.Editors.DateNavigator.Controls
{
    /// <summary>The date a date navigator cell stands for.</summary>
    public class DateNavigatorCalendarCellViewModel
    {
        public DateNavigatorCalendarCellViewModel(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; }
    }
}
