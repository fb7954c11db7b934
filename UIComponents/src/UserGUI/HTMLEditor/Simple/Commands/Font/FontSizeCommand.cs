/*
 * Base for the commands that step the selected text between small, normal and big. The three sizes
 * come from the DevExpress HTML font size table. Subclasses choose a target size and an opposite
 * size. Execute and CanExecute read the selection's character properties inside a
 * Begin/EndUpdateCharacters pair.
 */
using System.Collections.Generic;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Import.Html;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font
{
    public abstract class FontSizeCommand : HtmlEditorCommand
    {
        protected FontSizeCommand(HtmlRichEditControl richEditControl) : base(richEditControl)
        {
            // HTML size levels 2, 3 and 4 are looked up in the table as the small, normal and big
            // document sizes.
            IDictionary<int, float> dictionary = new HtmlFontSize().CreateHtmlToDocumentFontSizeTable();
            Small = dictionary[2];
            Normal = dictionary[3];
            Big = dictionary[4];
        }

        protected float Big { get; }

        protected float Small { get; }

        private float Normal { get; }

        protected abstract float FontSize { get; }

        protected abstract float OppositeFontSize { get; }

        public override void Execute(object parameter)
        {
            var rangeCharacterProperties = Document.BeginUpdateCharacters(GetRange());
            try
            {
                // A null size leaves the text unchanged; the finally block still ends the update.
                if (rangeCharacterProperties.FontSize == null)
                {
                    return;
                }

                var fontSize = rangeCharacterProperties.FontSize.Value;
                var newFontSize = GetFontSize(fontSize);
                rangeCharacterProperties.FontSize = newFontSize;
            }
            finally
            {
                Document.EndUpdateCharacters(rangeCharacterProperties);
            }
        }

        /// <summary>
        /// Traced for the big command: small becomes normal, normal becomes big, and big stays big.
        /// Any other size also becomes the target size.
        /// </summary>
        private float GetFontSize(float fontSize)
        {
            if (fontSize == OppositeFontSize)
            {
                return Normal;
            }
            return fontSize == Normal
                ? FontSize
                : FontSize;
        }

        public bool CanExecute()
        {
            // Reading the size also needs the Begin/End pair, so the update is ended in finally
            // even though nothing changes.
            var rangeCharacterProperties = Document.BeginUpdateCharacters(GetRange());
            try
            {
                return CanExecute(rangeCharacterProperties.FontSize);
            }
            finally
            {
                Document.EndUpdateCharacters(rangeCharacterProperties);
            }
        }

        /// <summary>
        /// Returns true when the range has no single size (null), when it equals the control's
        /// FontSize, or when it equals this command's opposite size. For all other sizes it returns
        /// false.
        /// </summary>
        private bool CanExecute(float? rangeFontSize)
        {
            var fontSize = RichEditControl.FontSize;

            if (rangeFontSize != null)
            {
                // If the same size.
                if (rangeFontSize == fontSize)
                {
                    return true;
                }

                // If opposite.
                return rangeFontSize == OppositeFontSize;
            }

            return true;
        }
    }
}
