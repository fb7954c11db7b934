using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments
{
    /// <summary>
    /// View model of the adjustment window: whose balance changes, its current value, and the
    /// amount and comment that Save sends.
    /// </summary>
    internal abstract class BaseAdjustmentViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
    {
        private string amount;
        private string comment;
        private Money? balance;

        public abstract string Caption { get; }

        public abstract string OperationCaption { get; }

        /// <summary>
        /// The names of the users whose balance is adjusted.
        /// </summary>
        public abstract string UserNames { get; }

        public virtual string AmountCaption => "Amount:";

        public virtual string SaveButtonCaption => "Save";

        public virtual bool ShowComment => true;

        /// <summary>
        /// The amount as typed; it must match the amount mask.
        /// </summary>
        public string Amount
        {
            get => amount;
            set => SetPropertyValue(ref amount, value);
        }

        public string Comment
        {
            get => comment;
            set => SetPropertyValue(ref comment, value);
        }

        /// <summary>
        /// The balance before the adjustment; null until it is loaded.
        /// </summary>
        public Money? Balance
        {
            get => balance;
            protected set => SetPropertyValue(ref balance, value);
        }

        protected abstract ValidityData AmountMask { get; }

        public abstract Task Load();

        protected abstract Task<bool> SaveAdjustment(decimal value, string comment);

        protected override async Task Save()
        {
            OnSave(await SaveAdjustment(ParseAmount().Value, comment));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Amount) && ParseAmount() == null)
            {
                yield return new ValidationError("Enter a valid amount");
            }
        }

        /// <summary>
        /// The typed amount, with a comma read as the decimal point; null when it is empty or
        /// breaks the mask.
        /// </summary>
        private decimal? ParseAmount()
        {
            if (string.IsNullOrEmpty(amount) || !Regex.IsMatch(amount, "^(?:" + AmountMask.RegExpMask + ")$"))
            {
                return null;
            }

            return decimal.TryParse(amount.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value)
                ? value
                : (decimal?)null;
        }
    }
}
