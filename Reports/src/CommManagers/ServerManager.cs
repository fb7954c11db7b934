/*
 * Keeps the list of servers this process is logged in to, as one shared instance. Login opens a
 * session through the connection service, builds the Server, loads its features and session data
 * into the shared caches, and only then adds it to the list; Logout clears the list entry and the
 * caches before telling the server. All list access locks on the list itself, so logins and
 * logouts on other threads do not corrupt it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// The servers the console is logged in to. Login opens the session, keeps the admin's rights
    /// and loads the server's features.
    /// </summary>
    public class ServerManager
    {
        /// <summary>
        /// Sent to the server as the third login argument.
        /// </summary>
        private const string USER_AGENT = "Service Manager";

        /// <summary>
        /// Created once when the class is first used and shared by every caller.
        /// </summary>
        private static readonly ServerManager instance = new ServerManager();

        private readonly List<Server> servers = new List<Server>();

        public static ServerManager Instance => instance;

        public IReadOnlyList<IServer> Servers
        {
            get
            {
                // Returns a copy made under the lock, so callers can enumerate it while others log
                // in or out.
                lock (servers)
                    return servers.ToList();
            }
        }

        /// <summary>
        /// Logs in to the server at the url; wrong credentials fail with the server's error.
        /// </summary>
        public Task<IServer> Login(string url, string loginName, string password)
        {
            // Each login by url gets its own new MethodCaller.
            return Login(url, new MethodCaller(url), loginName, password);
        }

        public async Task<IServer> Login(string url, MethodCaller caller, string loginName, string password)
        {
            // Login, feature loading and logout all go through the connection service, not through
            // Server.CallAsync.
            IWebService connection = caller.GetService(ServiceType.Connection);
            // ConfigureAwait(false) lets the rest of the login go on without returning to the
            // calling context; an answer that is not a TAdminLogin makes the cast throw.
            var login = (TAdminLogin)await connection.Call("login", new object[] { loginName, password, USER_AGENT }).ConfigureAwait(false);
            var server = new Server(url, caller, new BLAdminLogin(login));
            // Needs the session GUID that the login just returned.
            var features = (TFeaturesConfig)await connection.Call("getFeatures", new object[] { server.SessionGUID }).ConfigureAwait(false);
            FeatureManager.Instance.SetServerFeatures(server, features);
            // Session data must load before the server is listed, so reports never find a listed
            // server without its code tables.
            await LoadSessionData(server).ConfigureAwait(false);
            // Added last, so a failure in any earlier step leaves nothing in the list.
            lock (servers)
                servers.Add(server);
            return server;
        }

        /// <summary>
        /// Keeps the session data (code tables, formats) that the reports of this server read.
        /// </summary>
        private static async Task LoadSessionData(Server server)
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_SESSION_DATA, server, null,
                new[] { typeof(BLSessionData) }).ConfigureAwait(false);
            // A call that did not load throws its own error, or a new exception when it carried
            // none.
            if (!args.IsLoaded)
                throw args.Error ?? new TorsatraException("The server sent no session data");
            // When no session data object came back, an empty one is built from null so the caches
            // still get an entry.
            BLSessionData sessionData = args.Objects.OfType<BLSessionData>().FirstOrDefault() ?? new BLSessionData(null, server);
            // Clears any earlier entry for this server before the new data is added.
            SessionDataCache.Instance.Remove(server);
            SessionDataCache.Instance.AddSessionData(server, sessionData);
            // The server's own dictionaries go in first, so the checks below see them.
            AllDictionaries.Instance.SetDictionaries(server, sessionData.Dictionaries);
            // The languages, countries and payment systems of the session data, unless the server
            // sent them as dictionaries of these names.
            ServerDictionaries dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            if (!dictionaries.ContainsDictionary("SYNTH_LANGUAGES"))
                dictionaries.SetDictionary("SYNTH_LANGUAGES",
                    new GUIDDictionary(sessionData.Languages.ToDictionary(language => language.Key, language => language.Value.Name)));
            if (!dictionaries.ContainsDictionary("SYNTH_COUNTRIES"))
                dictionaries.SetDictionary("SYNTH_COUNTRIES", sessionData.Countries);
            if (!dictionaries.ContainsDictionary("SYNTH_PAYMENT_SYSTEMS"))
                dictionaries.SetDictionary("SYNTH_PAYMENT_SYSTEMS",
                    new GUIDDictionary(sessionData.PaymentSystems.ToDictionary(system => system.Key, system => system.Value.Name)));
        }

        public async Task Logout(IServer server)
        {
            // Throws when the server is not in the list, before any state changes.
            Server loggedIn = GetServer(server);
            lock (servers)
                servers.Remove(loggedIn);
            // From here on, SessionCheck fails for any call still holding this server.
            loggedIn.IsLoggedOut = true;
            FeatureManager.Instance.RemoveServer(loggedIn);
            SessionDataCache.Instance.Remove(loggedIn);
            AllDictionaries.Instance.Remove(loggedIn);
            // Sent last, after the local state is gone, so a failing logout call still leaves the
            // server logged out here.
            await loggedIn.Caller.GetService(ServiceType.Connection).Call("logout", new object[] { loggedIn.SessionGUID }).ConfigureAwait(false);
        }

        public Server GetServer(IServer server)
        {
            // Matches by reference, not by name; the name is used only in the error message.
            return GetServer(logged => logged == server, server?.ServerName);
        }

        public Server GetServer(string serverName)
        {
            // Matches by url; if the same url is logged in twice, the first login in the list
            // wins.
            return GetServer(logged => logged.ServerName == serverName, serverName);
        }

        private Server GetServer(System.Func<Server, bool> match, string name)
        {
            lock (servers)
                return servers.FirstOrDefault(match) ?? throw new TorsatraException("Not logged in to " + name);
        }
    }
}
