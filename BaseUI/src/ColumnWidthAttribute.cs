using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Fixed width of the column in the grid, in pixels.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnWidthAttribute : Attribute
    {
        public ColumnWidthAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; }
    }
}
