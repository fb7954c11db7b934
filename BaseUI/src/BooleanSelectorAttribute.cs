using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows a boolean as a choice between two texts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class BooleanSelectorAttribute : Attribute
    {
        public BooleanSelectorAttribute(string enabledMessage, string disabledMessage)
        {
            EnabledMessage = enabledMessage;
            DisabledMessage = disabledMessage;
        }

        public string EnabledMessage { get; }

        public string DisabledMessage { get; }
    }
}
