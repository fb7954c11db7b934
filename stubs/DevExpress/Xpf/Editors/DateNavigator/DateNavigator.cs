// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.DateNavigator
{
    /// <summary>Calendar showing a month, a year or a range of years; CalendarView says which.</summary>
    public class DateNavigator : Control
    {
        public static readonly DependencyProperty CalendarViewProperty = DependencyProperty.Register(nameof(CalendarView), typeof(DateNavigatorCalendarView), typeof(DateNavigator),
            new PropertyMetadata(DateNavigatorCalendarView.Month));

        public DateNavigatorCalendarView CalendarView
        {
            get => (DateNavigatorCalendarView)GetValue(CalendarViewProperty);
            set => SetValue(CalendarViewProperty, value);
        }
    }
}
