/*
 * Turns a report filter view into readable text, one "name: value" line per property. The
 * non-generic FilterViewFormatter does the work: Format walks the pairs from GetFormatProperties,
 * renders strings and selection tuples, drops null values and included selections, and joins the
 * lines with newlines. FilterViewFormatter<T> lets a subclass for one filter-view type supply
 * typed overrides; each base entry point casts the view to T and falls back to other behaviour
 * whenever the typed override returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal abstract class FilterViewFormatter<T> : FilterViewFormatter
        where T : BLBaseReportFilterView
    {
        /// <summary>
        /// Every typed formatter must implement this; a null result is tolerated and becomes an
        /// empty list in the public GetProperties.
        /// </summary>
        protected abstract IReadOnlyList<(string, object)> GetProperties(T filterView);

        protected virtual IReadOnlyList<(string, object)> GetFormatProperties(T filterView)
        {
            return null;
        }

        protected virtual string Format(T filterView)
        {
            return null;
        }

        /// <summary>
        /// When the typed override returns null, the fallback is the raw list from GetProperties,
        /// not the description properties that the non-generic version uses. The cast throws
        /// InvalidCastException if the view is not a T.
        /// </summary>
        protected override IReadOnlyList<(string, object)> GetFormatProperties(BLBaseReportFilterView filterView)
        {
            return GetFormatProperties((T)filterView) ?? GetProperties(filterView);
        }

        public override IReadOnlyList<(string, object)> GetProperties(BLBaseReportFilterView filterView)
        {
            return GetProperties((T)filterView) ?? new List<(string, object)>();
        }

        /// <summary>
        /// Base Format calls the virtual GetFormatProperties, so a typed formatter that overrides
        /// only GetFormatProperties(T) or GetProperties(T) still gets the standard line layout.
        /// </summary>
        public override string Format(BLBaseReportFilterView filterView)
        {
            return Format((T)filterView) ?? base.Format(filterView);
        }
    }

    internal class FilterViewFormatter
    {
        /// <summary>
        /// A list with more than five entries is shortened to its first three plus a count; five or
        /// fewer are shown in full.
        /// </summary>
        private const int MAX_VISIBLE_ITEMS_COUNT = 5;
        private const int VISIBLE_ITEMS_COUNT = 3;

        public virtual IReadOnlyList<(string, object)> GetProperties(BLBaseReportFilterView filterView)
        {
            return filterView.Properties;
        }

        protected virtual IReadOnlyList<(string, object)> GetFormatProperties(BLBaseReportFilterView filterView)
        {
            return filterView.GetDescriptionProperties(filterView.Properties);
        }

        public virtual string Format(BLBaseReportFilterView filterView)
        {
            var formattedProperties = new List<string>();
            foreach (var (name, value) in GetFormatProperties(filterView))
            {
                if (value == null)
                {
                    continue;
                }

                string formattedValue = null;
                switch (value)
                {
                    case string text:
                        formattedValue = text;
                        break;
                    // A selection arrives as (include, texts). When include is true,
                    // formattedValue stays null, so the whole property is left out of the result.
                    case ValueTuple<bool, IReadOnlyList<string>> selection:
                        var (include, valueTexts) = selection;
                        if (include)
                        {
                            break;
                        }

                        if (valueTexts == null)
                        {
                            // A selection whose text list is null is shown with this marker
                            // instead of being dropped.
                            formattedValue = "<ERROR>";
                        }
                        else if (valueTexts.Count > MAX_VISIBLE_ITEMS_COUNT)
                        {
                            // Example: seven texts give the first three joined by
                            // GetCommaSeparatedString, followed by " and 4 more".
                            var visiblePart = valueTexts.Take(VISIBLE_ITEMS_COUNT).ToList()
                                .GetCommaSeparatedString();
                            var hiddenPartLength = valueTexts.Count - VISIBLE_ITEMS_COUNT;
                            formattedValue += $"{visiblePart} and {hiddenPartLength} more";
                        }
                        else
                        {
                            formattedValue = valueTexts.ToList().GetCommaSeparatedString();
                        }

                        break;
                    default:
                        // Any value that is neither a string nor a selection tuple aborts
                        // formatting of the whole view, not just that line.
                        throw new ArgumentOutOfRangeException(nameof(value), $"Unsupported type: {value.GetType()}");
                }

                if (formattedValue != null)
                {
                    // A null or empty name yields the value alone, without the "name: " prefix.
                    formattedProperties.Add(
                        !string.IsNullOrEmpty(name)
                            ? name + ": " + formattedValue
                            : formattedValue);
                }
            }

            // Lines are joined with Environment.NewLine, so the separator follows the platform the
            // code runs on.
            return formattedProperties.GetSeparatedString(Environment.NewLine);
        }
    }
}
