/*
 * Loads one editable registration settings object from the server, registers this instance as its
 * saver and opens it for editing, so that a later confirmed save reaches Save. The constructor
 * picks the get method, the set method and the result row type once from the user type, so Call
 * and Save always use a matching pair. Call has to run first, because Save is reached only through
 * the saver registration that Call makes.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    /// <summary>
    /// Loads the registration settings of a user type (of players, the settings with the given id),
    /// opens them for editing and saves them when the admin confirms; the report of the user
    /// type's settings then shows the saved ones.
    /// </summary>
    internal class RegistrationSettingsActionLogic : ISaver
    {
        private readonly IServer server;
        /// <summary>
        /// Null when the instance is built with the two-argument constructor, and then Call sends
        /// no parameters.
        /// </summary>
        private readonly BLBaseGUID settingsId;
        private readonly MethodId getMethodId;
        private readonly MethodId setMethodId;
        private readonly Type rowType;

        /// <summary>
        /// Delegates with a null settings id, so the get call goes out with an empty parameter
        /// list.
        /// </summary>
        public RegistrationSettingsActionLogic(BLBaseGUID userType, IServer server)
            : this(userType, null, server)
        {
        }

        public RegistrationSettingsActionLogic(BLBaseGUID userType, BLBaseGUID settingsId, IServer server)
        {
            this.server = server;
            this.settingsId = settingsId;
            // Agent and Webmaster are matched by Equals against the session's cached constants,
            // and every other user type falls to the player branch.
            BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            if (userTypes.Agent.Equals(userType))
            {
                getMethodId = MethodIdCM.GET_AGENT_REGISTRATION_SETTINGS;
                setMethodId = MethodIdCM.SET_AGENT_REGISTRATION_SETTINGS;
                rowType = typeof(BLAgentRegistrationSettings);
            }
            else if (userTypes.Webmaster.Equals(userType))
            {
                getMethodId = MethodIdCM.GET_WEBMASTER_REGISTRATION_SETTINGS;
                setMethodId = MethodIdCM.SET_WEBMASTER_REGISTRATION_SETTINGS;
                rowType = typeof(BLWebmasterRegistrationSettings);
            }
            else
            {
                getMethodId = MethodIdCM.GET_PLAYER_REGISTRATION_SETTINGS;
                setMethodId = MethodIdCM.SET_PLAYER_REGISTRATION_SETTINGS;
                rowType = typeof(BLPlayerRegistrationSettings);
            }
        }

        public async void Call()
        {
            // With a settings id, the only parameter is its prepared GUID; without one, the array
            // is empty.
            object[] parameters = settingsId == null ? new object[0] : new object[] { settingsId.PrepareGuid() };
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(getMethodId, server, parameters, typeof(BLRegistrationSettingsEditable));
            // Takes the first loaded object of the editable type. A failed load, or an answer
            // without such an object, ends Call silently, with nothing registered and nothing
            // opened.
            BLRegistrationSettingsEditable settings = args.IsLoaded ? args.Objects.OfType<BLRegistrationSettingsEditable>().FirstOrDefault() : null;
            if (settings == null)
                return;
            // Registering this instance as the saver of the settings routes the admin's confirmed
            // save of that object to Save below.
            ActionManager.Instance.SaveAction.RegisterSaver(settings, this);
            OpenObjectManager.Instance.OpenObject(settings, true);
        }

        public void Save(BLBase obj)
        {
            // Sends the edited object as it is with the set method chosen in the constructor, and
            // passes the matching agent, webmaster or player settings row type as the result type.
            SimplifiedServiceCall.AsyncCall(setMethodId, server, new object[] { obj }, rowType);
        }
    }
}
