/*
 * Code-behind for the image dialog: it binds the given view model and fixes the window's height
 * once its content first renders.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image
{
    /// <summary>
    /// Interaction logic for HTMLImageWindow.xaml
    /// </summary>
    public partial class HtmlImageWindow : BaseWindow
    {
        public HtmlImageWindow(HtmlImageViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            ContentRendered += OnContentRendered;
        }

        private void OnContentRendered(object sender, EventArgs eventArgs)
        {
            // Setting MinHeight and MaxHeight to the rendered Height stops vertical resizing,
            // while width stays free.
            MinHeight = Height;
            MaxHeight = Height;
        }
    }
}
