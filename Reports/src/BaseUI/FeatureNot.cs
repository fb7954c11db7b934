using System;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shown only while none of the keys is enabled on the server.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public class FeatureNot : Feature
    {
        public FeatureNot(params FeatureKeys[] keys)
            : base(FeatureOperator.Not, keys)
        {
        }
    }
}
