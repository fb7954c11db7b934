using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC
{
    /// <summary>
    /// Look of the Windows Forms windows: set once at start, before the first form is created.
    /// </summary>
    public static class SkinManager
    {
        private static bool initialized;

        public static void Init()
        {
            if (initialized)
            {
                return;
            }

            initialized = true;
            Application.EnableVisualStyles();
        }
    }
}
