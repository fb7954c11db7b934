using System;
using Com.Torsatra.ServiceManager.Core.Common;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// Layout-item wrapper around DateTimeSaveViewModel. Values are exchanged without Kind, and
    /// null, MinValue and MaxValue are treated as no value.
    /// </summary>
    public class DateTimeLayoutItemValueViewModel : LayoutItemValueViewModel<DateTime?>
    {
        private DateTime? initialDateTime;

        public DateTimeLayoutItemValueViewModel(string mask, bool required, DateTimeGuiConverterOptions options)
        {
            DateTimeSaveViewModel = new DateTimeSaveViewModel(TimeZoneManager.Instance);
            DateTimeSaveViewModel.ValueChanged += OnValueChanged;

            //need to set mask first due to not calling OnEditValueChanged and not setting the date in the following code.
            DateTimeSaveViewModel.SetMask(mask);
            if ((options & DateTimeGuiConverterOptions.IsReadOnly) != 0)
            {
                //This is needed here to prevent editing the value.
                //However, because it will change the value, we need to set it to true ONLY AFTER the DateTimeSaveViewModel.SetMask is called. Otherwise we are not going to be able to modify the MaskType in this function.
                DateTimeSaveViewModel.IsReadOnly = true;
            }

            DateTimeSaveViewModel.DateTimeViewModel.SetRequired(required);
        }

        public DateTimeSaveViewModel DateTimeSaveViewModel { get; }

        public override DateTime? GetValue()
        {
            var dateTime = DateTimeSaveViewModel.DateTime;
            // Empty, MinValue and MaxValue are all reported as null.
            if (dateTime.IsNullOrMinMax())
            {
                return null;
            }

            // Rebuilding from Ticks keeps the wall-clock value but resets Kind to Unspecified.
            return new DateTime(dateTime.GetValueOrDefault().Ticks); // Remove Kind property.
        }

        /// <summary>
        /// Normalises the value before storing it, so that change events compare against the same
        /// form that GetValue returns.
        /// </summary>
        public override void SetValue(DateTime? value)
        {
            initialDateTime = value;
            if (value.IsNullOrMinMax())
            {
                initialDateTime = null;
            }
            else
            {
                initialDateTime = new DateTime(value.GetValueOrDefault().Ticks);
            }

            DateTimeSaveViewModel.SetDateTime(initialDateTime);
        }

        /// <summary>
        /// Reports each change along with the value from the last SetValue as the baseline.
        /// </summary>
        private void OnValueChanged(DateTime? value)
        {
            RaiseValueChangedEvent(value, initialDateTime);
        }
    }
}
