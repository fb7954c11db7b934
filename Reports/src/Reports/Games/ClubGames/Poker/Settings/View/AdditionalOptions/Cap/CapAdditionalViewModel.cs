using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap
{
    /// <summary>
    /// Cap option: when checked, what a player can bet in one hand is capped at the amount.
    /// </summary>
    internal class CapAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private decimal cap;

        public CapAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Cap)
        {
        }

        public decimal Cap
        {
            get => cap;
            set => SetPropertyValue(ref cap, value);
        }

        /// <summary>
        /// The option is checked when the setting has a cap.
        /// </summary>
        public void SetCap(decimal cap)
        {
            OptionChecked = cap > 0;
            Cap = cap;
        }

        /// <summary>
        /// The cap to save: none while the option is unchecked.
        /// </summary>
        public decimal GetCap()
        {
            return OptionChecked ? Cap : 0;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            Validate(nameof(Cap));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Cap) && OptionChecked && Cap <= 0)
            {
                yield return new ValidationError("Cap must be greater than 0");
            }
        }
    }
}
