/*
 * Applies the hyperlink dialog's name and URL to the document. With a link already present, a
 * non-blank URL updates the link's text and target, and a blank URL removes the link. With no
 * link, a blank URL does nothing; otherwise a new link is made over the selection.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    public class SaveHyperlinkCommand : HyperlinkCommand
    {
        public SaveHyperlinkCommand(HtmlRichEditControl richEditControl, HtmlHyperlinkViewModel htmlHyperlinkViewModel) : base(richEditControl, htmlHyperlinkViewModel)
        {
        }

        public override void Execute(object parameter)
        {
            var name = htmlHyperlinkViewModel.Name;
            var url = htmlHyperlinkViewModel.Url;

            var link = GetLink();
            // Edit or remove.
            if (link != null)
            {
                // Edit.
                if (!string.IsNullOrWhiteSpace(url))
                {
                    // This guarantees Text.Start = Hyperlink.Start and Text.End = Hyperlink.End.
                    // Read https://www.devexpress.com/Support/Center/Question/Details/Q533245.
                    Document.Replace(link.Range, name);
                    link.NavigateUri = url;
                }
                else
                {
                    Document.Hyperlinks.Remove(link);
                }

                return;
            }
                
            // Create.
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            var range = GetRange();
            // An empty selection has nothing to link, so the name is appended to the document and
            // the new text becomes the link range.
            if (range.Length == 0)
            {
                range = Document.AppendText(name);
            }

            link = Document.Hyperlinks.Create(range);
            link.NavigateUri = url;
        }
    }
}
