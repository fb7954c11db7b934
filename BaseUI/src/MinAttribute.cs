using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The number typed in the property's editor must not be below Min.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class MinAttribute : Attribute
    {
        public MinAttribute(int min)
        {
            Min = min;
        }

        public int Min { get; }
    }
}
