using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Features a property, report or check needs: by default all of its keys; shown only when
    /// they are enabled on the server. Lives beside FeatureKeys, which only the Reports part has.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public class Feature : Attribute, IFeatureCondition
    {
        public Feature(params FeatureKeys[] keys)
            : this(FeatureOperator.And, keys)
        {
        }

        public Feature(FeatureOperator featureOperator, params FeatureKeys[] keys)
        {
            Operator = featureOperator;
            Keys = keys;
        }

        public FeatureOperator Operator { get; }

        public IReadOnlyList<FeatureKeys> Keys { get; }

        public bool IsEnabled(Func<FeatureKeys, bool> hasFeature)
        {
            switch (Operator)
            {
                case FeatureOperator.Or:
                    return Keys.Any(hasFeature);
                case FeatureOperator.Not:
                    return !Keys.Any(hasFeature);
                default:
                    return Keys.All(hasFeature);
            }
        }
    }
}
