using System.Windows;

namespace Com.Torsatra.ServiceManager.UIComponents
{
    /// <summary>
    /// Knows the main window, so the windows opened later belong to it.
    /// </summary>
    public class FormManager
    {
        public static FormManager Instance { get; } = new FormManager();

        private FormManager()
        {
        }

        public Window MainWindow { get; private set; }

        public void SetMainWindow(Window window)
        {
            MainWindow = window;
        }
    }
}
