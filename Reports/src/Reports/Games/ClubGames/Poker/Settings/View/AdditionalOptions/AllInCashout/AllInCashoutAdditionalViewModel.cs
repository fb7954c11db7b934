/*
 * View model for the all-in cashout table option. It holds the fee value, which raises property
 * change through SetPropertyValue, and validates that value only while the option is checked.
 * Whether the option is enabled arrives by messenger and is handled by the base class's
 * OnOptionEnabledChanged. Visibility is fixed by the constructor argument.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout
{
    internal class AllInCashoutAdditionalViewModel : BasePokerTableGroupOptionViewModel
    {
        private decimal allInCashoutFee;

        public AllInCashoutAdditionalViewModel(IMessenger messenger, bool optionVisible) 
            : base(messenger, PokerTableGroupOptionType.AllInCashout)
        {
            // Subscribes this instance to enable or disable broadcasts for this option.
            messenger.Register<AllInCashoutOptionEnabledMessage>(this, OnOptionEnabledChanged);
            OptionVisible = optionVisible;
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_POKER_TABLE_ALL_IN_CASHOUT;

        public decimal AllInCashoutFee
        {
            get => allInCashoutFee;
            set => SetPropertyValue(ref allInCashoutFee, value);
        }

        /// <summary>
        /// Used by the parent when loading a setting; it goes through the property so change
        /// notification and validation behave as for user edits.
        /// </summary>
        public void SetAllInCashoutFee(decimal allInCashoutFee)
        {
            AllInCashoutFee = allInCashoutFee;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // An error is produced only for the fee property, only while the option is checked,
            // and only above 100. For example, 100 passes and 100.5 fails; with the option
            // unchecked, no error is reported for any value.
            if (propertyName == nameof(AllInCashoutFee) && OptionChecked && AllInCashoutFee > 100)
            {
                yield return new ValidationError("All-in cashout must be between 0 and 100");
            }
        }
    }
}
