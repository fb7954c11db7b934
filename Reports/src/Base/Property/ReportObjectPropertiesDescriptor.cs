using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// How a report shows the properties of its rows of type T; Configure sets the properties up.
    /// The descriptors of the Reports assembly are found by their row type (For).
    /// </summary>
    public abstract class ReportObjectPropertiesDescriptor<T> : IReportObjectPropertiesDescriptor where T : BLReportBase
    {
        private readonly Dictionary<string, IReportPropertyDescriptor> properties = new Dictionary<string, IReportPropertyDescriptor>();
        private Func<T, Color?> rowColor;

        public Type ObjectType => typeof(T);

        /// <summary>
        /// Whether every second row is drawn with a highlighted background.
        /// </summary>
        public bool HighlightEvenBand { get; private set; }

        public abstract void Configure();

        /// <summary>
        /// A server (UTC) time in the user's chosen time zone.
        /// </summary>
        protected static DateTime GetLocalDateTime(DateTime utc) => TimeZoneManager.Instance.GetLocal(utc);

        public IReportPropertyDescriptor GetPropertyDescriptor(string propertyName)
        {
            return properties.TryGetValue(propertyName, out IReportPropertyDescriptor descriptor) ? descriptor : null;
        }

        protected ReportPropertyDescriptor<TValue, T> WithProperty<TValue>(Expression<Func<T, TValue>> property)
        {
            string name = GetName(property);
            if (!(properties.TryGetValue(name, out IReportPropertyDescriptor descriptor) && descriptor is ReportPropertyDescriptor<TValue, T> typed))
                properties[name] = typed = new ReportPropertyDescriptor<TValue, T>();
            return typed;
        }

        /// <summary>
        /// A time span shown as its number of seconds.
        /// </summary>
        protected ReportPropertyDescriptor<TValue, T> WithSecondsProperty<TValue>(Expression<Func<T, TValue>> property)
        {
            return WithProperty(property).As(PropertyView.Seconds);
        }

        /// <summary>
        /// A flag shown as a check box.
        /// </summary>
        protected ReportPropertyDescriptor<TValue, T> WithBoolProperty<TValue>(Expression<Func<T, TValue>> property)
        {
            return WithProperty(property).As(PropertyView.CheckBox);
        }

        protected void SetPropertyDescriptor<TValue>(Expression<Func<T, TValue>> property, ReportPropertyDescriptor<TValue> descriptor)
        {
            properties[GetName(property)] = descriptor;
        }

        protected void HasHighlightEvenBand()
        {
            HighlightEvenBand = true;
        }

        /// <summary>
        /// Colours every cell of a row that the formatter gives a colour; a cell's own colour
        /// comes first.
        /// </summary>
        protected void HasColorFormatter(Func<T, Color?> formatter)
        {
            rowColor = formatter;
        }

        public Color? GetRowColor(BLReportBase row)
        {
            return rowColor != null && row is T typed ? rowColor(typed) : null;
        }

        private static string GetName(LambdaExpression property)
        {
            Expression body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }

    public interface IReportObjectPropertiesDescriptor
    {
        Type ObjectType { get; }

        bool HighlightEvenBand { get; }

        Color? GetRowColor(BLReportBase row);

        void Configure();

        IReportPropertyDescriptor GetPropertyDescriptor(string propertyName);
    }
}
