using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Tall window that grows with its content but never past the screen's working area.
    /// </summary>
    public class ScreenHeightWindow : BaseWindow
    {
        public ScreenHeightWindow()
        {
            Init();
        }

        public ScreenHeightWindow(BaseViewModel viewModel) : base(viewModel)
        {
            Init();
        }

        private void Init()
        {
            SizeToContent = SizeToContent.Height;
            MaxHeight = SystemParameters.WorkArea.Height;
        }
    }
}
