using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Caption of a property in the report grid and in the filter and edit forms.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Enum)]
    public class DisplayTextAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public DisplayTextAttribute(string text)
            : base(text)
        {
        }

        public string Text => DisplayName;
    }
}
