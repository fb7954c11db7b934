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

        /// <summary>
        /// With textInEditor the text is written in the editor itself, as the caption of a check
        /// box, instead of a label beside it.
        /// </summary>
        public DisplayTextAttribute(string text, bool textInEditor)
            : base(text)
        {
            TextInEditor = textInEditor;
        }

        public bool TextInEditor { get; }

        public string Text => DisplayName;
    }
}
