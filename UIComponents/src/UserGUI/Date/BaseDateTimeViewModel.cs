using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// A date typed through a mask or picked in a calendar. A mask without a day ("MMMM yyyy")
    /// edits a month: every value is moved to the first day of its month.
    /// </summary>
    public abstract class BaseDateTimeViewModel : BaseValidateViewModel
    {
        public const string DEFAULT_MASK = "dd.MM.yyyy HH:mm";

        private DateTime? dateTime;
        private string mask = DEFAULT_MASK;

        protected BaseDateTimeViewModel()
        {
            ChangeDateCommand = new DelegateCommand<DateTime>(ChangeDate, date => !IsReadOnly);
        }

        /// <summary>
        /// Puts the picked day into the value and keeps its time of day.
        /// </summary>
        public DelegateCommand<DateTime> ChangeDateCommand { get; }

        public DateTime? DateTime
        {
            get => dateTime;
            set
            {
                if (SetPropertyValue(ref dateTime, Normalize(value)))
                {
                    OnPropertyChanged(nameof(Format));
                    OnDateTimeChanged(dateTime);
                }
            }
        }

        public string Mask
        {
            get => mask;
            private set
            {
                if (SetPropertyValue(ref mask, value))
                {
                    OnPropertyChanged(nameof(IsMonthYear));
                    OnPropertyChanged(nameof(Format));
                }
            }
        }

        /// <summary>
        /// True when the mask has no day, so only month and year are edited.
        /// </summary>
        public bool IsMonthYear => !mask.Contains("d");

        public DateTimeFormatViewModel Format => new DateTimeFormatViewModel(dateTime, GetTimeMask(), IsMonthYear);

        /// <summary>
        /// A read-only editor keeps the mask it has.
        /// </summary>
        public void SetMask(string value)
        {
            if (IsReadOnly)
            {
                return;
            }

            Mask = string.IsNullOrEmpty(value) ? DEFAULT_MASK : value;
            DateTime = dateTime;
        }

        public override string ToString()
        {
            return dateTime?.ToString(mask, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        protected virtual void OnDateTimeChanged(DateTime? value)
        {
        }

        private void ChangeDate(DateTime date)
        {
            var time = dateTime?.TimeOfDay ?? TimeSpan.Zero;
            DateTime = date.Date + time;
        }

        private DateTime? Normalize(DateTime? value)
        {
            if (value == null || !IsMonthYear)
            {
                return value;
            }

            return new DateTime(value.Value.Year, value.Value.Month, 1);
        }

        /// <summary>
        /// The time part of the mask ("HH:mm" of "dd.MM.yyyy HH:mm"), empty when it has none.
        /// </summary>
        private string GetTimeMask()
        {
            var index = mask.IndexOfAny(new[] { 'H', 'h' });
            return index < 0 ? string.Empty : mask.Substring(index);
        }
    }
}
