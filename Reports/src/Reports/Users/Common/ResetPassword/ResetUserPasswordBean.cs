/*
 * Carries data between the reset-password logic and its form. Before showing the form, the logic
 * fills the information fields, the password mask, the email flag, and the Save and EditTemplate
 * delegates. The form writes Password and SendEmail, invokes Save, and may set
 * UpdateGUIAfterSaving to receive the save result.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;

    /// <summary>
    /// Чрез "бийна" се пренасят данните от логиката към изгледа.
    /// </summary>
    internal class ResetUserPasswordBean
    {
        #region Свойства за управление на изгледа

        #region Information

        private string userTypeText;

        public string UserTypeText
        {
            get => this.userTypeText;
            set => this.userTypeText = value;
        }

        private string login;

        public string Login
        {
            get => this.login;
            set => this.login = value;
        }

        private string fullName;

        public string FullName
        {
            get => this.fullName;
            set => this.fullName = value;
        }


        #endregion

        #region ResetPassword

        /// <summary>
        /// Entered in the form and passed as is to the server call in Save.
        /// </summary>
        private string password;

        public string Password
        {
            get => this.password;
            set => this.password = value;
        }

        /// <summary>
        /// Редактируем ли агент/уебмастър, или админ.
        /// </summary>
        private bool isAdmin;

        /// <summary>
        /// Редактираме ли агент/уебмастър, или админ.
        /// </summary>
        public bool IsAdmin
        {
            // Set only on the admin constructor path; for other users it stays false.
            get => this.isAdmin;
            set => this.isAdmin = value;
        }

        private bool sendEmail;

        /// <summary>
        /// Honored only when EmailNotificationEnabled is also true.
        /// </summary>
        public bool SendEmail
        {
            get => this.sendEmail;
            set => this.sendEmail = value;
        }

        #endregion

        #endregion


        #region Спомагателни полета

        /// <summary>
        /// Regular-expression mask for the password field, taken from the server constants.
        /// </summary>
        private string passwordMask;

        public string PasswordMask
        {
            get => this.passwordMask;
            set => this.passwordMask = value;
        }

        private bool emailNotificationEnabled;

        public bool EmailNotificationEnabled
        {
            get => this.emailNotificationEnabled;
            set => this.emailNotificationEnabled = value;
        }

        #endregion

        #region Делегати, които се свързват с обработчиците в логиката

        /// <summary>
        /// Receives the IsLoaded result of the asynchronous reset call; stays null unless the view
        /// assigns it.
        /// </summary>
        public BoolHandler UpdateGUIAfterSaving;

        /// <summary>
        /// Bound to the logic's private handlers in the logic's constructor.
        /// </summary>
        public SimpleHandler Save;

        public SimpleHandler EditTemplate;


        #endregion
    }
}
