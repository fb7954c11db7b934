/*
 * Describes how a report shows one property of its rows. Each registration method takes one of
 * three formatter shapes (value only, value and row, row only), turns it into a single (value,
 * row) function and stores it under a PropertyAspect, such as the shown value, description, color,
 * font style, icon or progress. Format later finds the function for the aspect, checks that the
 * row is a TContext, handles a null value and calls the function. Registration methods return the
 * same instance so calls can be chained, and the As methods add view flags as they go.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// How a report shows a property of its rows. Each formatter takes the value, the value and
    /// the row, or the row alone; the row is a TContext.
    /// </summary>
    public class ReportPropertyDescriptor<TValue, TContext> : IReportPropertyDescriptor where TContext : BLReportBase
    {
        /// <summary>
        /// One formatter per aspect; registering a second formatter for the same aspect replaces
        /// the first.
        /// </summary>
        private readonly Dictionary<PropertyAspect, Func<TValue, TContext, object>> formatters =
            new Dictionary<PropertyAspect, Func<TValue, TContext, object>>();
        /// <summary>
        /// Used only by the Value aspect; every Value registration overwrites it, and passing no
        /// null text sets it back to null.
        /// </summary>
        private string nullText;
        /// <summary>
        /// Kept apart from the aspect formatters, since it works on a list of servers rather than
        /// on a row value.
        /// </summary>
        private Func<IReadOnlyList<IServer>, string> categoryTextFormatter;

        /// <summary>
        /// Holds the flags of every As call made so far; none of the shown methods clears them.
        /// </summary>
        public PropertyView View { get; private set; }

        /// <summary>
        /// Tells whether a formatter was registered for the aspect, without calling it.
        /// </summary>
        public bool HasFormatter(PropertyAspect aspect)
        {
            return formatters.ContainsKey(aspect);
        }

        /// <summary>
        /// A null value shows the null text when one is given; a row of another type gets no
        /// formatting.
        /// </summary>
        public object Format(PropertyAspect aspect, object value, BLReportBase context)
        {
            // Returns null at once when the aspect has no formatter or the row is not a TContext,
            // so the formatter never sees a row of the wrong type.
            if (!formatters.TryGetValue(aspect, out Func<TValue, TContext, object> formatter) || !(context is TContext row))
                return null;
            // For example, a null value for Color returns null without calling the formatter; a
            // null Value with null text "n/a" returns "n/a"; a null Value with no null text goes
            // on to the formatter, which then receives (TValue)null.
            if (value == null && (aspect != PropertyAspect.Value || nullText != null))
                return aspect == PropertyAspect.Value ? nullText : null;
            // A value that is not a TValue makes the cast throw InvalidCastException.
            return formatter((TValue)value, row);
        }

        public string FormatCategoryText(IReadOnlyList<IServer> servers)
        {
            // Returns null when no category text formatter was registered.
            return categoryTextFormatter?.Invoke(servers);
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueFormatter<TResult>(Func<TValue, TResult> formatter, string nullText = null)
        {
            // The row is ignored; only the value reaches the formatter.
            return Set(PropertyAspect.Value, (value, context) => formatter(value), nullText);
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueFormatter<TResult>(Func<TValue, TContext, TResult> formatter, string nullText = null)
        {
            // Both the value and the row reach the formatter.
            return Set(PropertyAspect.Value, (value, context) => formatter(value, context), nullText);
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueFormatter<TResult>(Func<TContext, TResult> formatter, string nullText = null)
        {
            // The value is ignored; the formatter reads what it needs from the row.
            return Set(PropertyAspect.Value, (value, context) => formatter(context), nullText);
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueFormatter<TFormatter>() where TFormatter : IPropertyFormatter<TValue, string>, new()
        {
            // One formatter instance is made at registration and shared by every later Format
            // call.
            var formatter = new TFormatter();
            // No null text is passed, so this registration clears any null text that an earlier
            // Value registration set.
            return Set(PropertyAspect.Value, (value, context) => formatter.Format(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueDescriptionFormatter(Func<TValue, string> formatter)
        {
            // Description formatters get no null text; a null value for this aspect always formats
            // to null.
            return Set(PropertyAspect.Description, (value, context) => formatter(value));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueDescriptionFormatter(Func<TValue, TContext, string> formatter)
        {
            return Set(PropertyAspect.Description, (value, context) => formatter(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueDescriptionFormatter(Func<TContext, string> formatter)
        {
            return Set(PropertyAspect.Description, (value, context) => formatter(context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasValueDescriptionFormatter<TFormatter>() where TFormatter : IPropertyFormatter<TValue, string>, new()
        {
            var formatter = new TFormatter();
            return Set(PropertyAspect.Description, (value, context) => formatter.Format(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasColorFormatter(Func<TValue, Color?> formatter)
        {
            // The Color? result is boxed by Set, so a null color reaches Format's caller as null.
            return Set(PropertyAspect.Color, (value, context) => formatter(value));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasColorFormatter(Func<TValue, TContext, Color?> formatter)
        {
            return Set(PropertyAspect.Color, (value, context) => formatter(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasColorFormatter(Func<TContext, Color?> formatter)
        {
            return Set(PropertyAspect.Color, (value, context) => formatter(context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasColorFormatter<TFormatter>() where TFormatter : IPropertyFormatter<TValue, Color?>, new()
        {
            // Like the other TFormatter overloads, builds one instance now and reuses it for every
            // row.
            var formatter = new TFormatter();
            return Set(PropertyAspect.Color, (value, context) => formatter.Format(value, context));
        }

        /// <summary>
        /// Font style formatters have no TFormatter overload, unlike the value, description and
        /// color aspects.
        /// </summary>
        public ReportPropertyDescriptor<TValue, TContext> HasFontStyleFormatter(Func<TValue, FontStyle?> formatter)
        {
            return Set(PropertyAspect.FontStyle, (value, context) => formatter(value));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasFontStyleFormatter(Func<TValue, TContext, FontStyle?> formatter)
        {
            return Set(PropertyAspect.FontStyle, (value, context) => formatter(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasFontStyleFormatter(Func<TContext, FontStyle?> formatter)
        {
            return Set(PropertyAspect.FontStyle, (value, context) => formatter(context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasIconFormatter(Func<TValue, Image> formatter)
        {
            return Set(PropertyAspect.Icon, (value, context) => formatter(value));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasIconFormatter(Func<TValue, TContext, Image> formatter)
        {
            return Set(PropertyAspect.Icon, (value, context) => formatter(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasIconFormatter(Func<TContext, Image> formatter)
        {
            return Set(PropertyAspect.Icon, (value, context) => formatter(context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasProgressValueFormatter(Func<TValue, object> formatter)
        {
            // The formatter's object result is passed on as it is.
            return Set(PropertyAspect.Progress, (value, context) => formatter(value));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasProgressValueFormatter(Func<TValue, TContext, object> formatter)
        {
            return Set(PropertyAspect.Progress, (value, context) => formatter(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasProgressValueFormatter(Func<TContext, object> formatter)
        {
            return Set(PropertyAspect.Progress, (value, context) => formatter(context));
        }

        /// <summary>
        /// Takes a ready formatter instance instead of creating one; like the TFormatter overload,
        /// it clears the null text.
        /// </summary>
        public ReportPropertyDescriptor<TValue, TContext> HasValueFormatter(IPropertyFormatter<TValue, string> formatter)
        {
            return Set(PropertyAspect.Value, (value, context) => formatter.Format(value, context));
        }

        public ReportPropertyDescriptor<TValue, TContext> HasOrderedCategoryTextFormatter(Func<IReadOnlyList<IServer>, string> formatter)
        {
            // Replaces any earlier category text formatter.
            categoryTextFormatter = formatter;
            return this;
        }

        /// <summary>
        /// Each As method only adds its flag, so AsHtml followed by AsSparkline leaves both flags
        /// set.
        /// </summary>
        public ReportPropertyDescriptor<TValue, TContext> AsMemo() => As(PropertyView.Memo);

        public ReportPropertyDescriptor<TValue, TContext> AsHtml() => As(PropertyView.Html);

        public ReportPropertyDescriptor<TValue, TContext> AsValueDescriptionHtml() => As(PropertyView.DescriptionHtml);

        public ReportPropertyDescriptor<TValue, TContext> AsSparkline() => As(PropertyView.Sparkline);

        public ReportPropertyDescriptor<TValue, TContext> AsRightIcon() => As(PropertyView.RightIcon);

        /// <summary>
        /// A server (UTC) time in the user's chosen time zone.
        /// </summary>
        protected static DateTime GetLocalDateTime(DateTime utc) => TimeZoneManager.Instance.GetLocal(utc);

        internal ReportPropertyDescriptor<TValue, TContext> As(PropertyView view)
        {
            // A bitwise OR, so flags pile up and a flag set once stays set.
            View |= view;
            return this;
        }

        private ReportPropertyDescriptor<TValue, TContext> Set<TResult>(PropertyAspect aspect, Func<TValue, TContext, TResult> formatter, string nullText = null)
        {
            // The wrapper boxes TResult into object; it is needed because a Func returning a value
            // type such as Color? cannot be assigned to a Func returning object.
            formatters[aspect] = (value, context) => formatter(value, context);
            // Other aspects leave the null text as it was, so it belongs to the Value aspect
            // alone.
            if (aspect == PropertyAspect.Value)
                this.nullText = nullText;
            return this;
        }
    }

    /// <summary>
    /// How a report shows a value of this type, in whatever row it stands.
    /// </summary>
    public class ReportPropertyDescriptor<TValue> : ReportPropertyDescriptor<TValue, BLReportBase>
    {
    }
}
