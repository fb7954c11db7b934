// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private Image contextImage;
        private ContextImageAlignment contextImageAlignment;
        private TextEditStyles textEditStyle;

        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }

        public MaskProperties Mask { get; } = new MaskProperties();

        /// <summary>Whether clearing the text sets the value to null; Default and True allow it.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>Whether Enter validates the value, as leaving the editor does.</summary>
        public bool ValidateOnEnterKey { get; set; }

        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        public Image ContextImage { get => contextImage; set { contextImage = value; OnPropertiesChanged(); } }

        public ContextImageAlignment ContextImageAlignment { get => contextImageAlignment; set { contextImageAlignment = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new TextEdit();
    }
}
