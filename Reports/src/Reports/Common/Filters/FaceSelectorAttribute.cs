using System;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Limits a face filter to the faces on which this feature is enabled.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class FaceSelectorAttribute : Attribute
    {
        public FaceSelectorAttribute(FeatureKeys key)
        {
            Key = key;
        }

        public FeatureKeys Key { get; }
    }
}
