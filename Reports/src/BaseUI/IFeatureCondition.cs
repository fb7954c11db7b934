using System;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// A condition on the features enabled on a server.
    /// </summary>
    public interface IFeatureCondition
    {
        bool IsEnabled(Func<FeatureKeys, bool> hasFeature);
    }
}
