/*
 * Drives the reset-password dialog for admins, players, webmasters and agents. Each public
 * constructor chains to the private server constructor, which loads session options, creates the
 * bean and wires its Save and EditTemplate delegates. The public constructor then records the user
 * id, user type, server method and template id for that kind of user. Call fills the bean from
 * permissions, feature flags and dictionaries and shows the form. The form's Save sends the new
 * password asynchronously, and the completion result goes back through the bean's
 * UpdateGUIAfterSaving.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.General;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;
    using Com.Torsatra.ServiceManager.Reports.Registrators;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    internal class ResetUserPasswordActionLogic
    {
        private readonly IServer server;
        private readonly BLBaseGUID userId;
        private readonly MethodId methodId;
        private readonly ResetUserPasswordBean bean;
        private readonly BLBaseGUID userType;
        private readonly BLBaseGUID templateId;
        private readonly BLOptions options;

        /// <summary>
        /// Set only in Call, so EditTemplate invoked before Call sees false.
        /// </summary>
        private bool editTemplateEnabled;

        public ResetUserPasswordActionLogic(BLAdminEditable admin, IServer server)
            : this(admin.Guid, admin.LoginName, admin.FullName, server)
        {
        }

        public ResetUserPasswordActionLogic(BLAdmin admin, IServer server)
            : this(admin.Guid, admin.LoginName, admin.FullName, server)
        {
        }

        /// <summary>
        /// Admins leave templateId and methodId at their defaults; IsAdmin makes Save use the admin
        /// reset method instead.
        /// </summary>
        private ResetUserPasswordActionLogic(BLBaseGUID adminId, string adminLogin, string adminFullName, IServer server) : this(server)
        {
            this.userType = GetConstants(server).UserTypes.Admin;

            this.userId = adminId;

            this.bean.Login = adminLogin;
            this.bean.FullName = adminFullName;

            this.bean.IsAdmin = true;
        }

        public ResetUserPasswordActionLogic(BLPlayer player, IServer server) : this(server)
        {
            // options is already set here because the chained private constructor runs first.
            this.templateId = this.options.ResetPlayerPasswordTemplateId;

            this.userType = GetConstants(server).UserTypes.Player;

            this.userId = player.Guid;

            this.methodId = MethodIdCM.RESET_PLAYER_PASSWORD;

            this.bean.Login = player.Account;
            this.bean.FullName = player.FullName;
        }

        public ResetUserPasswordActionLogic(BLWebmaster webmaster,  IServer server) : this(server)
        {
            this.templateId = this.options.ResetWebmasterPasswordTemplateId;

            this.userType = GetConstants(server).UserTypes.Webmaster;

            this.userId = webmaster.Guid;

            this.methodId = MethodIdCM.RESET_WEBMASTER_PASSWORD;

            this.bean.Login = webmaster.Account;
            this.bean.FullName = webmaster.FullName;
        }
        
        public ResetUserPasswordActionLogic(BLAgentInfo agent, IServer server): this(server)
        {
            this.templateId = this.options.ResetAgentPasswordTemplateId;

            this.userType = GetConstants(server).UserTypes.Agent;

            this.userId = agent.Guid;

            this.methodId = MethodIdCM.RESET_AGENT_PASSWORD;

            this.bean.Login = agent.Login;
            this.bean.FullName = agent.FullName;
        }

        private ResetUserPasswordActionLogic(IServer server)
        {
            this.server = server;
            this.options = SessionDataCache.Instance[server].Options;
            this.bean = new ResetUserPasswordBean();
            this.bean.Save = this.Save;
            this.bean.EditTemplate = this.EditTemplate;
        }

        private static BLConstants GetConstants(IServer server)
        {
            return SessionDataCache.Instance[server].Constants;
        }

        public void Call()
        {
            this.editTemplateEnabled =
                PermissionsUtils.Check("Edit email template", this.server);
            this.bean.EmailNotificationEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), this.server, null);
            this.bean.PasswordMask = GetConstants(this.server).ExpValCheck.UserPassword.RegExpMask;

            var userTypes = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", this.server);

            // A user type missing from the server dictionary makes Call throw before any form is
            // shown.
            if (userTypes.ContainsKey(this.userType))
            {
                this.bean.UserTypeText = userTypes[this.userType].ToLower();
            }
            else
            {
                throw new TorsatraException($"Server dictionary DYID_USER_TYPE doesn't contain userType: {this.userType} ");
            }

            var form = new ResetUserPasswordForm(this.bean);

            form.Show();
        }

        private void EditTemplate()
        {
            // The second argument is the inverse of the edit permission read in Call.
            var logic = new EmailTemplateActionLogic(this.templateId, !this.editTemplateEnabled, this.server);
            logic.Call();
        }

        private void Save()
        {
            if (this.bean.IsAdmin)
            {
                // Admin resets send only the id and the password, without an email flag.
                SimplifiedServiceCall.AsyncCall(MethodIdCM.RESET_ADMIN_PASSWORD, this.server, new object[] { this.userId, this.bean.Password }, this.ResetPasswordCompleted);
            }
            else
            {
                // The email flag is true only when the feature is enabled and the user ticked
                // SendEmail.
                SimplifiedServiceCall.AsyncCall(this.methodId, this.server, new object[] { this.userId, this.bean.Password, this.bean.EmailNotificationEnabled && this.bean.SendEmail },
                    this.ResetPasswordCompleted);
            }
        }

        private void ResetPasswordCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // The form may leave this callback unset, and then the result is ignored.
            if (this.bean.UpdateGUIAfterSaving != null)
            {
                this.bean.UpdateGUIAfterSaving(eventArgs.IsLoaded);
            }
        }
    }
}
