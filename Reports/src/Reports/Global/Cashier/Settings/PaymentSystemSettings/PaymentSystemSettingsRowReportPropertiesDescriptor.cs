/*
 * Describes how each payment system settings row appears in a report. Configure registers five row
 * properties as memo fields. The private static formatters turn each property's raw value into
 * display text or a cell color. The formatters hold no state and are reached only through the
 * delegates that Configure hands to the base descriptor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class PaymentSystemSettingsRowReportPropertiesDescriptor
        : ReportObjectPropertiesDescriptor<BLPaymentSystemSettingsRow>
    {
        /// <summary>
        /// Currency lists up to this length are shown in full. Longer lists are cut to
        /// VISIBLE_COUNT names plus a count of the rest.
        /// </summary>
        private const int MAX_VISIBLE_COUNT = 10;
        private const int VISIBLE_COUNT = 7;

        #region Overrides of ReportObjectPropertiesDescriptor<BLPaymentSystemSettingsRow>

        public override void Configure()
        {
            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.PaymentSystemName).AsMemo();

            // EnabledOn has both a text formatter and a color formatter, and both read the same
            // list of faces.
            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.EnabledOn)
                .HasValueFormatter(FormatEnabledOn)
                .HasColorFormatter(FormatEnabledOnColor)
                .AsMemo();

            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.Currencies)
                .HasValueFormatter(FormatCurrencies)
                .AsMemo();

            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.Limits)
                .HasValueFormatter(FormatLimits)
                .AsMemo();

            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.FacesWithSpecificSettings)
                .HasValueFormatter(FormatFacesWithSpecificSettings)
                .AsMemo();
        }

        #endregion

        #region Private methods

        private static string FormatEnabledOn(
            IReadOnlyList<string> faces)
        {
            // An empty list reads as "Disabled"; otherwise each face goes on its own line.
            return faces.Any() ? string.Join("\r\n", faces) : "Disabled";
        }

        private static Color? FormatEnabledOnColor(
            IReadOnlyList<string> faces)
        {
            // A row with no faces gets no color (null), so only rows that list faces are drawn
            // gray.
            if (!faces.Any()) return null;
            return UserColors.GrayColor;
        }

        private static string FormatCurrencies(
            IReadOnlyList<string> currencies)
        {
            if (!currencies.Any()) return string.Empty;

            var totalCount = currencies.Count;
            if (totalCount <= MAX_VISIBLE_COUNT) return string.Join(", ", currencies);
            // For 12 currencies this gives the first 7 followed by " and 5 more". With 8 to 10
            // currencies the line above already shows them all, so the suffix never reports fewer
            // than 4 more.
            return $"{string.Join(", ", currencies.Take(VISIBLE_COUNT))} and {totalCount - VISIBLE_COUNT} more";
        }

        private static string FormatLimits(
            BLPaymentMeansLimits paymentMeansLimits)
        {
            var description = new System.Text.StringBuilder();

            if (paymentMeansLimits.ForbidDuplicatedPaymentMeans)
                description.Append("Duplicated PMs are forbidden");

            var maxPmsPerPlayer = paymentMeansLimits.MaxPaymentMeansPerPlayer;

            // A zero or negative maximum shows no per-player limit. When both limits apply they go
            // on separate lines, and when neither applies the cell is empty.
            if (maxPmsPerPlayer > 0)
            {
                if (description.Length > 0)
                    description.AppendLine();

                description.Append($"Maximum {maxPmsPerPlayer} PMs per player");
            }

            return description.ToString();
        }

        private static string FormatFacesWithSpecificSettings(IReadOnlyList<string> faces)
        {
            return faces.ToList().GetMultiLineString();
        }

        #endregion
    }
}
