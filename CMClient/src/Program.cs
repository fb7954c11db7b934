using System;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public static class Program
    {
        /// <summary>
        /// The program's entry point; WPF and the login form need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            AppStartup.AppStartupMain(args);
        }
    }
}
