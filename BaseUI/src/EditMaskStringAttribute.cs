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
            : this(key, true)
        {
        }

        /// <summary>
        /// Without advanced the mask only guides the typing; the text is not checked against it.
        /// </summary>
        public EditMaskStringAttribute(EditMaskKeys key, bool advanced)
        {
            Key = key;
            Validate = advanced;
        }

        public EditMaskKeys Key { get; }

        public bool Validate { get; }
    }
}
