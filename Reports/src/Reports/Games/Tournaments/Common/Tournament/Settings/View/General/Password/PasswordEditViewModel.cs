/*
 * Holds the password typed into the tournament password editor and reports validation errors for
 * it. Only the Password property is checked: an empty value is an error unless the constructor
 * allowed it, and a value that is not empty is passed to the password service's rule.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    /// <summary>
    /// The password editor: the password typed, checked against the password rule; an empty
    /// password, when allowed, means none is asked.
    /// </summary>
    public class PasswordEditViewModel : BaseValidateViewModel
    {
        private readonly PasswordService passwordService;
        private readonly bool allowEmpty;
        private string password;

        public PasswordEditViewModel(PasswordService passwordService, bool allowEmpty)
        {
            this.passwordService = passwordService;
            this.allowEmpty = allowEmpty;
        }

        public string Password
        {
            get => password;
            set => SetPropertyValue(ref password, value);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Every other property yields no errors.
            if (propertyName != nameof(Password))
                yield break;
            // Null and "" are treated alike, and neither is ever passed to the password service.
            if (string.IsNullOrEmpty(password))
            {
                // With allowEmpty true an empty password passes with no error at all.
                if (!allowEmpty)
                    yield return new ValidationError("Enter a password.");
            }
            else if (!passwordService.IsValid(password))
            {
                // Reached only for a non-empty password that the service rejects.
                yield return new ValidationError("The password does not follow the password rule.");
            }
        }
    }
}
