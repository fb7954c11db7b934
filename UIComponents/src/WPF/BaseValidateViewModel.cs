using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// View model whose properties are checked through <see cref="ValidateProperty"/>; the errors
    /// reach the bindings through <see cref="INotifyDataErrorInfo"/>.
    /// </summary>
    public abstract class BaseValidateViewModel : BaseViewModel, INotifyDataErrorInfo
    {
        private readonly Dictionary<string, List<ValidationError>> errors = new Dictionary<string, List<ValidationError>>();
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => errors.Values.Any(list => list.Count > 0);

        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName != null && errors.TryGetValue(propertyName, out var list))
            {
                return list.Select(error => error.Error).ToList();
            }

            return Enumerable.Empty<object>();
        }

        /// <summary>
        /// Errors of the property, or of every validated property when the name is null.
        /// </summary>
        public IReadOnlyList<ValidationError> GetValidationErrors(string propertyName = null)
        {
            return propertyName == null
                ? errors.Values.SelectMany(list => list).ToList()
                : errors.TryGetValue(propertyName, out var list) ? list : new List<ValidationError>();
        }

        /// <summary>
        /// Checks one property again and raises ErrorsChanged when its errors changed.
        /// </summary>
        public bool Validate(string propertyName)
        {
            var newErrors = (ValidateProperty(propertyName) ?? Enumerable.Empty<ValidationError>()).ToList();
            errors.TryGetValue(propertyName, out var oldErrors);
            errors[propertyName] = newErrors;

            if ((oldErrors?.Count ?? 0) != 0 || newErrors.Count != 0)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
                OnPropertyChanged(nameof(HasErrors));
            }

            return newErrors.All(error => error.ErrorType == ErrorType.Warning);
        }

        /// <summary>
        /// Checks every public property of the view model; true when none has an error.
        /// </summary>
        public virtual bool Validate()
        {
            var valid = true;
            foreach (var property in GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                valid &= Validate(property.Name);
            }

            return valid;
        }

        /// <summary>
        /// Whether the view model reports its errors yet; owners switch it on, e.g. before a save.
        /// </summary>
        public bool CanValidate { get; private set; }

        public virtual void SetCanValidate(bool canValidate)
        {
            CanValidate = canValidate;
        }

        /// <summary>
        /// Errors of one property; none by default.
        /// </summary>
        protected virtual IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            yield break;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // A changed property is checked again at once, so its errors follow what was typed.
            if (propertyName != null && propertyName != nameof(HasErrors))
            {
                Validate(propertyName);
            }
        }
    }
}
