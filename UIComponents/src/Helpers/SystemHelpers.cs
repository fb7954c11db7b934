using System.Diagnostics;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Calls to the operating system on behalf of the user.
    /// </summary>
    public static class SystemHelpers
    {
        /// <summary>
        /// Opens the address in the user's default browser.
        /// </summary>
        public static void OpenUrl(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
