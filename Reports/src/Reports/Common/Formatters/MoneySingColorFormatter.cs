using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters
{
    /// <summary>
    /// Colours an amount by its sign: green above zero, red below, the default colour at zero.
    /// </summary>
    internal class MoneySingColorFormatter : IPropertyFormatter<Money, Color?>
    {
        public Color? Format(Money value, BLReportBase context)
        {
            if (value.Value > 0)
            {
                return Color.Green;
            }

            return value.Value < 0 ? Color.Red : (Color?)null;
        }
    }
}
