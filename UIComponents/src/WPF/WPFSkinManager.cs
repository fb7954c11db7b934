using DevExpress.Xpf.Core;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Theme of the WPF windows; the WPF controls hosted in Windows Forms take it from here too.
    /// </summary>
    public class WPFSkinManager
    {
        public const string DEFAULT_THEME_NAME = "Office2016White";

        public static WPFSkinManager Instance { get; } = new WPFSkinManager();

        private WPFSkinManager()
        {
        }

        /// <summary>
        /// Puts the default theme in place unless one was chosen already.
        /// </summary>
        public static void Init()
        {
            if (ThemeManager.ApplicationThemeName == null)
            {
                ThemeManager.ApplicationThemeName = DEFAULT_THEME_NAME;
            }
        }
    }
}
