using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
    /// <summary>
    /// Shows each allowed exchange on its own line with the player levels it is allowed for, e.g.
    /// "Free cash: all levels" or "Tournament buy in: Gold, Silver".
    /// </summary>
    internal class AllowedCompPointsExchangeTypesPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<AllowedCompPointsExchangeType>>
    {
        public AllowedCompPointsExchangeTypesPropertyDescriptor()
        {
            HasValueFormatter(FormatAllowedExchanges);
            AsMemo();
        }

        private static string FormatAllowedExchanges(IReadOnlyList<AllowedCompPointsExchangeType> allowedExchanges)
        {
            return string.Join(Environment.NewLine, allowedExchanges.Select(exchange => exchange.CpExchangeTypeString + ": "
                + (exchange.AllPlayerLevel ? "all levels" : string.Join(", ", exchange.Levels ?? new string[0]))));
        }
    }
}
