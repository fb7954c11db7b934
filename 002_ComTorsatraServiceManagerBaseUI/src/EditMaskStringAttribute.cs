using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Names the edit mask that the editor of the property applies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class EditMaskStringAttribute : Attribute
    {
        public EditMaskStringAttribute(EditMaskKeys key)
        {
            Key = key;
        }

        public EditMaskKeys Key { get; }
    }
}
