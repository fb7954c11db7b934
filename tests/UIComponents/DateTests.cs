using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.UIComponents
{
    public class DateTests
    {
        /// <summary>
        /// The date field keeps UTC while the user edits the time of the chosen offset; no date
        /// and the min and max dates read as null, and a month mask edits the first of the month.
        /// </summary>
        [Fact]
        public void Date_field_edits_local_time_and_keeps_utc()
        {
            var manager = TimeZoneManager.Instance;
            var offset = manager.Offset;
            try
            {
                manager.Offset = TimeSpan.FromHours(-5.5);
                Assert.Equal("UTC-05:30", manager.OffsetString);

                var field = new DateTimeLayoutItemValueViewModel(null, true, DateTimeGuiConverterOptions.Default);
                field.SetValue(DateTime.MaxValue);
                Assert.Null(field.GetValue());
                Assert.False(field.DateTimeSaveViewModel.DateTimeViewModel.Validate());

                field.SetValue(new DateTime(2026, 3, 1, 2, 0, 0));
                var editor = field.DateTimeSaveViewModel.DateTimeViewModel;
                Assert.Equal(new DateTime(2026, 2, 28, 20, 30, 0), editor.DateTime);
                Assert.False(field.IsChanged);

                editor.ChangeDateCommand.Execute(new DateTime(2026, 3, 10));
                Assert.Equal(new DateTime(2026, 3, 11, 2, 0, 0), field.GetValue());
                Assert.Equal(DateTimeKind.Unspecified, field.GetValue().Value.Kind);
                Assert.True(field.IsChanged);

                var month = new DateTimeLayoutItemValueViewModel("MMMM yyyy", false, DateTimeGuiConverterOptions.IsReadOnly);
                month.DateTimeSaveViewModel.DateTimeViewModel.DateTime = new DateTime(2026, 7, 19, 13, 0, 0);
                Assert.Equal(new DateTime(2026, 7, 1), month.GetValue());
                Assert.False(month.DateTimeSaveViewModel.DateTimeViewModel.ChangeDateCommand.CanExecute(DateTime.Today));
            }
            finally
            {
                manager.Offset = offset;
            }
        }

        /// <summary>
        /// The Windows Forms date and period editors show UTC in the user's offset and give UTC
        /// back; a month editor keeps the month, and an unreadable end leaves the period open.
        /// </summary>
        [Fact]
        public void Date_editors_of_the_filter_forms_keep_utc()
        {
            var manager = TimeZoneManager.Instance;
            var offset = manager.Offset;
            try
            {
                manager.Offset = TimeSpan.FromHours(3);

                var date = new DateTimeGUIConverter("dd.MM.yyyy HH:mm", DateTimeGuiConverterOptions.Default);
                date.Value = new DateTime(2026, 12, 31, 22, 15, 0);
                Assert.Equal("01.01.2027 01:15", date.Control.EditText);
                Assert.Equal(new DateTime(2026, 12, 31, 22, 15, 0), date.Value);

                var month = new DateTimeGUIConverter("MM.yyyy", DateTimeGuiConverterOptions.Default);
                month.Value = new DateTime(2026, 3, 1);
                Assert.Equal(new DateTime(2026, 3, 1), month.Value);

                var period = DateTimeRangeGUIConverter.DateTimeRangeGuiConverterFactory.Create();
                period.Value = new BLDateTimeRange(new DateTime(2026, 5, 1, 21, 0, 0), null);
                Assert.Equal(new DateTime(2026, 5, 1, 21, 0, 0), period.Value.From);
                Assert.Null(period.Value.To);
            }
            finally
            {
                manager.Offset = offset;
            }
        }
    }
}
