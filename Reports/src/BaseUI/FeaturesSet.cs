/*
 * Joins several feature conditions so that the set is enabled when any one of them is enabled. It
 * is built through the Or factories, either from conditions or from bare feature keys.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Several feature conditions of which any one is enough.
    /// </summary>
    public class FeaturesSet : IFeatureCondition
    {
        private readonly IFeatureCondition[] features;

        private FeaturesSet(IFeatureCondition[] features)
        {
            this.features = features;
        }

        public static FeaturesSet Or(params IFeatureCondition[] features)
        {
            return new FeaturesSet(features);
        }

        public static FeaturesSet Or(params FeatureKeys[] keys)
        {
            // Each key becomes its own Feature condition, so Or(A, B) is enabled when A or B is
            // present.
            return new FeaturesSet(keys.Select(key => (IFeatureCondition)new Feature(key)).ToArray());
        }

        public bool IsEnabled(Func<FeatureKeys, bool> hasFeature)
        {
            // Stops at the first enabled condition; an empty set is never enabled.
            return features.Any(feature => feature.IsEnabled(hasFeature));
        }
    }
}
