using System;
using System.Windows;
using System.Windows.Automation.Peers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Window of the client: owned by the main window, with its view model as data context. The
    /// view model is loaded when the window opens, and a dialog view model closes the window
    /// through CloseRequested.
    /// </summary>
    public class BaseWindow : Window
    {
        private bool isModal;

        public BaseWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowInTaskbar = false;

            var mainWindow = FormManager.Instance.MainWindow;
            if (mainWindow != null && !ReferenceEquals(mainWindow, this) && mainWindow.IsLoaded)
            {
                Owner = mainWindow;
            }

            DataContextChanged += OnDataContextChanged;
            Loaded += OnLoaded;
            Closed += (sender, args) => DataContext = null;
        }

        public BaseWindow(BaseViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Shows the window modally; the view model's close request then sets the result.
        /// </summary>
        public new bool? ShowDialog()
        {
            isModal = true;
            try
            {
                return base.ShowDialog();
            }
            finally
            {
                isModal = false;
            }
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is DialogViewModel oldViewModel)
            {
                oldViewModel.CloseRequested -= OnCloseRequested;
            }

            if (e.NewValue is DialogViewModel newViewModel)
            {
                newViewModel.CloseRequested += OnCloseRequested;
            }
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= OnLoaded;
            try
            {
                switch (DataContext)
                {
                    case IAsyncLoadViewModel asyncLoadViewModel:
                        await asyncLoadViewModel.Load();
                        break;
                    case ILoadViewModel loadViewModel:
                        loadViewModel.Load();
                        break;
                }
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }

        /// <summary>
        /// A modal window returns the result through DialogResult; a modeless one just closes.
        /// </summary>
        private void OnCloseRequested(bool? dialogResult)
        {
            if (isModal)
            {
                DialogResult = dialogResult;
            }
            else
            {
                Close();
            }
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return ClearAutomationEventsHelper.CreatePeer(this, base.OnCreateAutomationPeer);
        }
    }
}
