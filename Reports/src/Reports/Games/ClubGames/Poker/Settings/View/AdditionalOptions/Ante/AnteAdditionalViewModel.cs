using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante
{
    /// <summary>
    /// Ante option: when checked, every player posts the ante, in every game of a mixed game or
    /// only in the first.
    /// </summary>
    internal class AnteAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private decimal ante;
        private bool anteForAllMixedGames;

        public AnteAdditionalViewModel(IMessenger messenger)
            : base(messenger, PokerTableGroupOptionType.Ante)
        {
        }

        public decimal Ante
        {
            get => ante;
            set => SetPropertyValue(ref ante, value);
        }

        public bool AnteForAllMixedGames
        {
            get => anteForAllMixedGames;
            set => SetPropertyValue(ref anteForAllMixedGames, value);
        }

        /// <summary>
        /// The option is checked when the setting has an ante.
        /// </summary>
        public void SetAnte(decimal ante, bool anteForAllMixedGames)
        {
            OptionChecked = ante > 0;
            Ante = ante;
            AnteForAllMixedGames = anteForAllMixedGames;
        }

        /// <summary>
        /// The ante to save: none while the option is unchecked.
        /// </summary>
        public decimal GetAnte()
        {
            return OptionChecked ? Ante : 0;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            Validate(nameof(Ante));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Ante) && OptionChecked && Ante <= 0)
            {
                yield return new ValidationError("Ante must be greater than 0");
            }
        }
    }
}
