using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// How a report shows a property: its text, tooltip, colour, font style and icon for a value
    /// in a row, and how the text is drawn.
    /// </summary>
    public interface IReportPropertyDescriptor
    {
        /// <summary>
        /// The aspect of the cell made by the formatter of this kind, or null when it has none.
        /// </summary>
        object Format(PropertyAspect aspect, object value, BLReportBase context);

        bool HasFormatter(PropertyAspect aspect);

        /// <summary>
        /// The header of the property's category for these servers; null keeps the category's
        /// own name.
        /// </summary>
        string FormatCategoryText(IReadOnlyList<IServer> servers);

        PropertyView View { get; }
    }
}
