/*
 * Builds a display string for price properties. For Dia, it formats Amount with N0 (grouped, no
 * decimals) and appends the currency code of the internal wallet type; for example, 12500 gives
 * "12,500" plus the code under an en-US culture. Any other subclass throws TorsatraException.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
  internal static class PriceGeneralPropertiesExtension
  {
    public static string GetDescription(
      this PriceGeneralProperties props,
      BLSessionData sessionData)
    {
      switch (props)
      {
        case DiaPriceGeneralProperties generalProperties:
          // Single throws unless exactly one wallet type has the Internal attribute.
          var tuple = sessionData.GetWalletTypes(WalletAttribute.Internal).Single();
          var walletCurrencyCode = sessionData.GetWalletCurrencyCode(tuple.Key);
          return $"{generalProperties.Amount:N0} {walletCurrencyCode}";
        default:
          throw new TorsatraException($"Unknown price properties type: {props.GetType()}");
      }
    }
  }
}
