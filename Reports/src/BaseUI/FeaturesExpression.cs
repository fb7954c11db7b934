/*
 * An attribute that enables a feature-gated element by testing features with the check the caller
 * passes in. The first key must be present, or for NotFirstAndSomeOrSeparated absent, and when
 * more keys follow, at least one of them must be present too.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The first key (or its absence, for NotFirstAndSomeOrSeparated) together with any one of the
    /// other keys.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class FeaturesExpression : Attribute, IFeatureCondition
    {
        private readonly FeatureExpression expression;
        private readonly FeatureKeys[] keys;

        public FeaturesExpression(FeatureExpression expression, params FeatureKeys[] keys)
        {
            this.expression = expression;
            this.keys = keys;
        }

        public bool IsEnabled(Func<FeatureKeys, bool> hasFeature)
        {
            // Requires at least one key; an empty key list makes this index throw
            // IndexOutOfRangeException.
            bool first = hasFeature(keys[0]);
            // Every other expression value is treated as a plain test that the first key is
            // present.
            if (expression == FeatureExpression.NotFirstAndSomeOrSeparated)
                first = !first;
            // Example: keys A, B, C with NotFirstAndSomeOrSeparated and A absent gives true when B
            // or C is present; with only one key, the first test alone decides.
            return first && (keys.Length == 1 || keys.Skip(1).Any(hasFeature));
        }
    }
}
