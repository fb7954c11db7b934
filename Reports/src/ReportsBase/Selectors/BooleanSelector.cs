/*
 * Holds a nullable yes/no choice with two captions, taken from a BooleanSelectorAttribute or
 * passed in directly. ToString shows the enabled caption for true, the disabled caption for false
 * and an empty string for null.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
    /// <summary>
    /// A yes/no/any choice of a filter, captioned by the field's [BooleanSelector]; null selects
    /// both.
    /// </summary>
    public class BooleanSelector
    {
        /// <summary>
        /// Casts the parameters' attribute, so a field marked with a different attribute type
        /// throws InvalidCastException here.
        /// </summary>
        public BooleanSelector(SelectorParameters parameters)
            : this((BooleanSelectorAttribute)parameters.Attribute)
        {
        }

        public BooleanSelector(BooleanSelectorAttribute attribute)
            : this(attribute.EnabledMessage, attribute.DisabledMessage)
        {
        }

        public BooleanSelector(string enabledMessage, string disabledMessage)
        {
            EnabledMessage = enabledMessage;
            DisabledMessage = disabledMessage;
        }

        public string EnabledMessage { get; }

        public string DisabledMessage { get; }

        public bool? Selected { get; set; }

        public override string ToString()
        {
            return Selected == null ? string.Empty : Selected.Value ? EnabledMessage : DisabledMessage;
        }
    }
}
