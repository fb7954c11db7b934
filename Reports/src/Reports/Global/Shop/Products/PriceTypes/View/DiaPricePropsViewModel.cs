/*
 * Edits the Amount of a Dia price: SetProps copies it in from stored properties, Save returns new
 * DiaPriceGeneralProperties holding it, and validation flags a zero amount.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View
{
    public class DiaPricePropsViewModel : PriceTypeViewModel
    {
        private decimal amount;

        public decimal Amount
        {
            get => this.amount;
            set => this.SetPropertyValue<decimal>(ref this.amount, value, nameof(Amount));
        }

        public override void SetProps(PriceGeneralProperties props)
        {
            // The cast throws InvalidCastException if props is any other PriceGeneralProperties
            // subclass, so callers must pass the type that matches this editor.
            DiaPriceGeneralProperties generalProperties = (DiaPriceGeneralProperties)props;
            this.Amount = generalProperties.Amount;
        }

        public override PriceGeneralProperties Save() => new DiaPriceGeneralProperties()
        {
            Amount = this.amount
        };

        protected override IEnumerable<ValidationError> ValidateProperty(
      string propertyName)
        {
            // An error is yielded only when the property is Amount and it is exactly 0; for
            // example, Amount = 5 yields nothing.
            if (!(propertyName == "Amount") || this.Amount != 0M)
                yield break;
            yield return new ValidationError("Value must be positive", false);
        }
    }
}
