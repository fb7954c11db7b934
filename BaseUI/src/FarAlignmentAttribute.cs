using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The column's text is aligned to the far side of the cell.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FarAlignmentAttribute : Attribute
    {
    }
}
