using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// A date kept in UTC and edited in the user's time offset: DateTime and SetDateTime speak
    /// UTC, the DateTimeViewModel shows local time. A mask without a time of day edits a calendar
    /// date, which is kept as it is.
    /// </summary>
    public class DateTimeSaveViewModel : BaseValidateViewModel
    {
        private readonly TimeZoneManager timeZoneManager;

        public DateTimeSaveViewModel(TimeZoneManager timeZoneManager)
        {
            this.timeZoneManager = timeZoneManager;
            DateTimeViewModel = new DateTimeViewModel();
            DateTimeViewModel.ValueChanged += OnLocalValueChanged;
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(IsReadOnly))
                {
                    DateTimeViewModel.IsReadOnly = IsReadOnly;
                }
            };
        }

        public DateTimeViewModel DateTimeViewModel { get; }

        /// <summary>
        /// Raised with the new UTC value when the user changes the date.
        /// </summary>
        public event Action<DateTime?> ValueChanged;

        public DateTime? DateTime => ToUtc(DateTimeViewModel.DateTime);

        public void SetMask(string mask)
        {
            DateTimeViewModel.SetMask(mask);
        }

        /// <summary>
        /// Shows a UTC value in local time without raising ValueChanged.
        /// </summary>
        public void SetDateTime(DateTime? utc)
        {
            DateTimeViewModel.ValueChanged -= OnLocalValueChanged;
            try
            {
                DateTimeViewModel.DateTime = utc == null || !HasTime ? utc : timeZoneManager.GetLocal(utc.Value);
            }
            finally
            {
                DateTimeViewModel.ValueChanged += OnLocalValueChanged;
            }
        }

        private bool HasTime => DateTimeViewModel.Mask.IndexOfAny(new[] { 'H', 'h' }) >= 0;

        private DateTime? ToUtc(DateTime? local)
        {
            return local == null || !HasTime ? local : timeZoneManager.GetUtc(local.Value);
        }

        private void OnLocalValueChanged(DateTime? local)
        {
            ValueChanged?.Invoke(ToUtc(local));
        }
    }
}
