/*
 * Shared base for the show and save hyperlink commands, which read and write one
 * HtmlHyperlinkViewModel instance.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    public abstract class HyperlinkCommand : HtmlEditorCommand
    {
        /// <summary>
        /// The same instance is filled by the show command and read back by the save command.
        /// </summary>
        protected readonly HtmlHyperlinkViewModel htmlHyperlinkViewModel;

        protected HyperlinkCommand(HtmlRichEditControl richEditControl, HtmlHyperlinkViewModel htmlHyperlinkViewModel)
            : base(richEditControl)
        {
            this.htmlHyperlinkViewModel = htmlHyperlinkViewModel;
        }
    }
}
