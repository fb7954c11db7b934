/*
 * Holds the Amount of a Clc product: SetProps reads it from stored properties, Save wraps it in
 * new ClcProductGeneralProperties, and ValidateProperty reports an error when Amount is zero.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View
{
  public class ClcProductPropsViewModel : ProductTypeViewModel
  {
    private decimal amount;

    public decimal Amount
    {
      get => this.amount;
      set => this.SetPropertyValue<decimal>(ref this.amount, value, nameof (Amount));
    }

    public override void SetProps(ProductGeneralProperties props)
    {
      // The cast throws if props is not ClcProductGeneralProperties, so it must match the product
      // type this editor was created for.
      ClcProductGeneralProperties generalProperties = (ClcProductGeneralProperties) props;
      this.Amount = generalProperties.Amount;
    }

    public override ProductGeneralProperties Save() => new ClcProductGeneralProperties()
    {
      Amount = this.amount
    };

    protected override IEnumerable<ValidationError> ValidateProperty(
      string propertyName)
    {
      if (!(propertyName == "Amount") || this.Amount != 0M)
        yield break;
      yield return new ValidationError("Value must be positive", false);
    }
  }
}
