/*
 * Keeps the table group's password behind a check option. SetPassword loads a saved password and
 * checks the option when there is one, and GetPassword hands it back only while checked.
 * Validation runs again whenever the check changes and asks for a non-empty password that
 * PasswordService accepts, but only while checked.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password
{
    /// <summary>
    /// Password option: when checked, players join the group's tables with the password, which
    /// follows the password rule.
    /// </summary>
    internal class PasswordAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private readonly PasswordService passwordService;
        private string password;

        public PasswordAdditionalViewModel(IMessenger messenger, PasswordService passwordService)
            : base(messenger, PokerTableGroupOptionType.Password)
        {
            this.passwordService = passwordService;
        }

        public string Password
        {
            get => password;
            set => SetPropertyValue(ref password, value);
        }

        /// <summary>
        /// The option is checked when the setting has a password.
        /// </summary>
        public void SetPassword(string password)
        {
            // A null or empty password leaves the option unchecked, so a group saved without one
            // opens with the option off.
            OptionChecked = !string.IsNullOrEmpty(password);
            Password = password;
        }

        /// <summary>
        /// The password to save: none while the option is unchecked.
        /// </summary>
        public string GetPassword()
        {
            // A password that was typed and then unchecked is dropped: the setting gets null, not
            // the text.
            return OptionChecked ? Password : null;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            // Re-validates when the check changes, so checking with an empty password shows the
            // error and unchecking removes it.
            Validate(nameof(Password));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Nothing is checked for other properties or while the option is off.
            if (propertyName != nameof(Password) || !OptionChecked)
            {
                yield break;
            }

            // At most one error is given, and an empty password is reported without calling
            // PasswordService.
            if (string.IsNullOrEmpty(Password))
            {
                yield return new ValidationError("Enter a password.");
            }
            else if (!passwordService.IsValid(Password))
            {
                yield return new ValidationError("The password does not follow the password rule.");
            }
        }
    }
}
