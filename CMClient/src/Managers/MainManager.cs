using System;
using Timer = System.Threading.Timer;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Managers
{
    /// <summary>
    /// The admin's session with the platform's server: the login, then the session kept alive,
    /// with the server's features and constants loaded for the reports.
    /// </summary>
    public class MainManager
    {
        private Timer sessionTouchTimer;

        public static MainManager Instance { get; } = new MainManager();

        /// <summary>
        /// The server logged in to; null until a login succeeds.
        /// </summary>
        public Server Server { get; private set; }

        /// <summary>
        /// Shows the login dialog until a login succeeds (true) or the admin cancels (false).
        /// </summary>
        public bool Login()
        {
            ClientSettingsConfig settings = ClientSettingsConfig.Instance;
            using (var form = new LoginForm(Login, settings.ServerUrl, string.Empty))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                // The address that worked is offered again at the next start.
                settings.ServerUrl = form.ServerUrl;
                settings.Save();
                return true;
            }
        }

        /// <summary>
        /// Logs in to the server at serverUrl; a wrong name or password fails with the server's
        /// error and leaves the current session as it was.
        /// </summary>
        public void Login(string serverUrl, string loginName, string password)
        {
            // Run off the calling thread, so that the dialog's synchronization context is not
            // waited on by the calls' continuations.
            IServer server = Task.Run(() => ServerManager.Instance.Login(serverUrl, loginName, password))
                .GetAwaiter().GetResult();
            Server = (Server)server;
            StartSessionTouch(Server);
        }

        /// <summary>
        /// Touches the session at half its idle timeout, so it stays open while the program runs.
        /// </summary>
        private void StartSessionTouch(Server server)
        {
            sessionTouchTimer?.Dispose();
            long period = server.Admin.SessionTimeout / 2;
            if (period <= 0)
                return;
            sessionTouchTimer = new Timer(_ => TouchSession(server), null, period, period);
        }

        private static void TouchSession(Server server)
        {
            try
            {
                server.Caller.GetService(ServiceType.Connection)
                    .Call("sessionTouch", new object[] { server.SessionGUID }).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
