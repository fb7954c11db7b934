/*
 * Fills the hyperlink dialog's view model before it is shown, using the link under the selection
 * if there is one, else the plain selection.
 */
using DevExpress.XtraRichEdit.API.Native;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    public class ShowHyperlinkViewCommand : HyperlinkCommand
    {
        public ShowHyperlinkViewCommand(HtmlRichEditControl richEditControl, HtmlHyperlinkViewModel htmlHyperlinkViewModel) : base(richEditControl, htmlHyperlinkViewModel)
        {
        }

        public override void Execute(object parameter)
        {
            DocumentRange range;
            var link = GetLink();
            if (link != null)
            {
                range = link.Range;
                htmlHyperlinkViewModel.Url = link.NavigateUri;
            }
            else
            {
                // Without a link, Url is left as it was; the view model's Save and Cancel reset it
                // to null.
                range = GetRange();
            }

            // Remove style tags, tags will be recreated during saving.
            htmlHyperlinkViewModel.Name = Document.GetText(range);
        }
    }
}
