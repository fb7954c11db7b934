using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// A cell's progress bar: how full it is, in percent, and its color.
    /// </summary>
    public class ProgressValue
    {
        public ProgressValue(decimal percent, Color color)
        {
            Percent = percent;
            Color = color;
        }

        public decimal Percent { get; }

        public Color Color { get; }
    }
}
