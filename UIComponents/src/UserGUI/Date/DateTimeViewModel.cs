/*
 * Adds a required flag to the base date view model. Turning the flag on or off revalidates the
 * date, which fails with a message while it is required and empty. OnDateTimeChanged forwards each
 * new date to ValueChanged subscribers.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    /// <summary>
    /// The date editor itself; a required date may not be left empty.
    /// </summary>
    public class DateTimeViewModel : BaseDateTimeViewModel
    {
        private const string DATE_REQUIRED = "Date is required";

        private bool isRequired;

        public event Action<DateTime?> ValueChanged;

        public bool IsRequired => isRequired;

        public void SetRequired(bool required)
        {
            // Revalidation runs only when SetPropertyValue returns true, so setting the flag to
            // its current value causes no extra validation.
            if (SetPropertyValue(ref isRequired, required, nameof(IsRequired)))
            {
                Validate(nameof(DateTime));
            }
        }

        protected override void OnDateTimeChanged(DateTime? value)
        {
            ValueChanged?.Invoke(value);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // nameof(DateTime) is the plain string "DateTime", matching the property name that the
            // validation passes in.
            if (propertyName == nameof(DateTime) && isRequired && DateTime == null)
            {
                yield return new ValidationError(DATE_REQUIRED);
            }
        }
    }
}
