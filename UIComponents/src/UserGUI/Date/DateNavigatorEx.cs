/*
 * Keeps a date navigator in year view when its AllowOnlyYearNavigation flag is on. The constructor
 * hooks a value-changed handler onto the inherited CalendarView property and re-attaches it on
 * Loaded and Unloaded. Every later change of CalendarView runs the static handler, which switches
 * any other view back to Year while the flag is true.
 */
using System.Windows;
using System.ComponentModel;
using System;
using DevExpress.Xpf.Editors.DateNavigator;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public class DateNavigatorEx : DateNavigator
    {
        /// <summary>
        /// Defaults to false, so a plain instance navigates like the base control. Turning the flag
        /// on does not switch the view by itself; it takes effect at the next CalendarView change.
        /// </summary>
        public static readonly DependencyProperty AllowOnlyYearNavigationProperty = DependencyProperty.Register("AllowOnlyYearNavigation", typeof(bool), typeof(DateNavigatorEx), new PropertyMetadata(false));

        public DateNavigatorEx()
        {
            // The handler is added through a descriptor on the existing CalendarView property,
            // because that property's metadata cannot be changed here. Each instance stays
            // registered while it is loaded.
            var descriptor = DependencyPropertyDescriptor.FromProperty(CalendarViewProperty, typeof(DateNavigatorEx));
            descriptor.AddValueChanged(this, CalendarViewChanged);
            // Removing before adding leaves exactly one registration, both on the first load after
            // the constructor has registered and on a reload after Unloaded removed it.
            Loaded += (s, e) => { descriptor.RemoveValueChanged(this, CalendarViewChanged); descriptor.AddValueChanged(this, CalendarViewChanged); };
            Unloaded += (s, e) => descriptor.RemoveValueChanged(this, CalendarViewChanged);
        }

        public bool AllowOnlyYearNavigation
        {
            get { return (bool)GetValue(AllowOnlyYearNavigationProperty); }
            set { SetValue(AllowOnlyYearNavigationProperty, value); }
        }

        private static void CalendarViewChanged(object sender, EventArgs args)
        {
            var dateNavigator = (DateNavigatorEx)sender;

            // Setting CalendarView below raises this handler again; the second pass sees Year and
            // stops, so it cannot loop.
            if (dateNavigator.CalendarView != DateNavigatorCalendarView.Year &&
                dateNavigator.AllowOnlyYearNavigation)
            {
                dateNavigator.CalendarView = DateNavigatorCalendarView.Year;
            }
        }
    }
}
