/*
 * Code-behind for the hyperlink view; the constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    /// <summary>
    /// Interaction logic for HtmlHyperlinkView.xaml
    /// </summary>
    public partial class HtmlHyperlinkView
    {
        public HtmlHyperlinkView()
        {
            InitializeComponent();
        }
    }
}
