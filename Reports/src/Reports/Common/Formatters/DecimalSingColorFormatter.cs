using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters
{
    /// <summary>
    /// Colours a number by its sign: green above zero, red below, the default colour at zero.
    /// </summary>
    internal class DecimalSingColorFormatter : IPropertyFormatter<decimal, Color?>
    {
        public Color? Format(decimal value, BLReportBase context)
        {
            if (value > 0)
            {
                return Color.Green;
            }

            return value < 0 ? Color.Red : (Color?)null;
        }
    }
}
