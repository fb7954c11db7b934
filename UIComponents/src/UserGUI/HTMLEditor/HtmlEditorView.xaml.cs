/*
 * Code-behind of the HTML editor. The toolbar buttons get commands bound to the shared
 * RichEditControl. The link popup runs through one HtmlHyperlinkViewModel, which both link
 * commands share. Clicking the link button resets the model, runs ShowHyperlinkViewCommand and
 * opens the popup. The model's Saved event applies the link and closes the popup, while Canceled
 * only closes it. Text, IsReadOnly and ServerUrl pass straight through to the editor.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Font;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor
{
    /// <summary>
    /// Editor of a simple HTML text (sizes, links, images) with its toolbar; Text is the HTML.
    /// </summary>
    public partial class HtmlEditorView : UserControl
    {
        private readonly HtmlHyperlinkViewModel hyperlinkViewModel = new HtmlHyperlinkViewModel();
        private readonly ShowHyperlinkViewCommand showHyperlinkViewCommand;
        private readonly SaveHyperlinkCommand saveHyperlinkCommand;

        public HtmlEditorView()
        {
            InitializeComponent();

            BigFontButton.Command = new BigFontSizeCommand(RichEditControl);
            SmallFontButton.Command = new SmallFontSizeCommand(RichEditControl);
            ImageButton.Command = new HtmlImageHyperlinkCommand(RichEditControl);

            showHyperlinkViewCommand = new ShowHyperlinkViewCommand(RichEditControl, hyperlinkViewModel);
            saveHyperlinkCommand = new SaveHyperlinkCommand(RichEditControl, hyperlinkViewModel);
            // The popup's view binds to the same model instance that the two link commands were
            // given, so what is typed there is what SaveHyperlinkCommand reads.
            HyperlinkView.DataContext = hyperlinkViewModel;
            hyperlinkViewModel.Saved += OnHyperlinkSaved;
            hyperlinkViewModel.Canceled += () => HyperlinkPopup.IsOpen = false;
        }

        public string Text
        {
            get => RichEditControl.HtmlText;
            set => RichEditControl.HtmlText = value;
        }

        public bool IsReadOnly
        {
            get => RichEditControl.IsReadOnly;
            set
            {
                RichEditControl.IsReadOnly = value;
                // The toolbar is disabled together with the editor, so no toolbar button can be
                // clicked while the text is read-only.
                EditorToolBar.IsEnabled = !value;
            }
        }

        public string ServerUrl
        {
            get => RichEditControl.ServerUrl;
            set => RichEditControl.ServerUrl = value;
        }

        private void OnHyperlinkButtonClick(object sender, RoutedEventArgs e)
        {
            // Reset runs before the command, so nothing the command sets is wiped, and values from
            // an earlier popup do not linger.
            hyperlinkViewModel.Reset();
            showHyperlinkViewCommand.Execute(null);
            HyperlinkPopup.IsOpen = true;
        }

        /// <summary>
        /// Runs before the view model clears its fields, so the link is saved with what was typed.
        /// </summary>
        private void OnHyperlinkSaved()
        {
            saveHyperlinkCommand.Execute(null);
            HyperlinkPopup.IsOpen = false;
        }
    }
}
