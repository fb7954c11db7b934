// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Drawing;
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

        /// <summary>Text shown while the value is null.</summary>
        public string NullText { get; set; }

        public bool AllowNullInput { get; set; } = true;

        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        public Image ContextImage { get => contextImage; set { contextImage = value; OnPropertiesChanged(); } }

        public ContextImageAlignment ContextImageAlignment { get => contextImageAlignment; set { contextImageAlignment = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new TextEdit();
    }
}
