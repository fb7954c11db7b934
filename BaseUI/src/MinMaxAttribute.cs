using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The number typed in the property's editor must lie between Min and Max, both included.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class MinMaxAttribute : Attribute
    {
        public MinMaxAttribute(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; }

        public int Max { get; }
    }
}
