using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// One property of a payment means as the form edits it: a date or a text, checked against
    /// the rules of its description and sent to the server as a string.
    /// </summary>
    internal class ListItemProperty
    {
        private const string DATE_FORMAT = "yyyy-MM-dd";

        private readonly BLPaymentMeansPropertyDescription description;

        public ListItemProperty(BLPaymentMeansPropertyDescription description, BLPaymentMeansPropertyTypes propertyTypes, IServer server)
        {
            this.description = description;
            IsDate = description.PropertyType.Equals(propertyTypes.Date);
        }

        public BLBaseGUID Key => description.Guid;

        public BLBaseGUID Category => description.Category;

        public string Label => description.Label;

        public bool IsDate { get; }

        /// <summary>
        /// Whether a space sets the property apart from the ones above it.
        /// </summary>
        public bool HasMargin { get; set; }

        /// <summary>
        /// Whether the form leaves the property out.
        /// </summary>
        public bool IsHidden { get; set; }

        public string Text { get; set; }

        public DateTime? Date { get; set; }

        public string GetStringValue()
        {
            return IsDate ? Date?.ToString(DATE_FORMAT, CultureInfo.InvariantCulture) : Text;
        }

        /// <summary>
        /// Takes the value as the server sends it; a date that does not parse is left empty.
        /// </summary>
        public void SetStringValue(string value)
        {
            if (!IsDate)
            {
                Text = value;
                return;
            }
            Date = DateTime.TryParseExact(value, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                ? date
                : (DateTime?)null;
        }

        /// <summary>
        /// Null when the value follows the rules of the description, else the reason why not: the
        /// description's own error text where it has one.
        /// </summary>
        public string Validate()
        {
            string value = GetStringValue() ?? string.Empty;
            if (value.Length == 0)
                return description.Mandatory ? Label + " is required." : null;
            bool valid = (!description.MinLength.HasValue || value.Length >= description.MinLength.Value)
                && (!description.MaxLength.HasValue || value.Length <= description.MaxLength.Value)
                && (string.IsNullOrEmpty(description.Regexp) || Regex.IsMatch(value, "^(?:" + description.Regexp + ")$"));
            if (valid)
                return null;
            return string.IsNullOrEmpty(description.ErrorText) ? Label + " is not valid." : description.ErrorText;
        }
    }
}
