/*
 * Holds an editable copy of a player's personal data for a property form. It is filled either from
 * an existing BLPlayerPersonal or with defaults for a new player, and is turned back into a
 * TPlayerPersonal through ConverToTransport, which calls InitTransport. Attributes on each
 * property set its category, edit mask, required flag and the features that show it. Pairs such as
 * CountryRequired/Country and Ssn/SsnRequired share one stored value, so the feature attributes
 * only decide which twin appears. GetOrderProperties fixes the order of the shown fields.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    class PlayerPersonalEditable : BLReportBaseEditable<TPlayerPersonal>
    {
        /// <summary>
        /// Set only by the constructor that takes an existing record. For a new player it stays
        /// null, and InitTransport then sends a null referredBy.
        /// </summary>
        private readonly BLPlayer referredByPlayer = null;
        private BLBirthday birthday;
        /// <summary>
        /// Not exposed for editing. The value read from the record is passed back unchanged in
        /// InitTransport.
        /// </summary>
        private readonly string secretQuestion;
    
        public PlayerPersonalEditable(BLPlayerPersonal info) : base(info.Server)
        {
            Guid = info.Guid;
            Player = info.Player;
            FirstName = info.FirstName;
            LastName = info.LastName;
            // Email and phone are stored as plain strings taken from their wrapper objects, and
            // InitTransport sends them back as strings.
            ActiveEmail = info.ActiveEmail.Email;
            Nickname = info.Nickname;
            Password = info.Password;
            CountryRequired = info.Country;
            Language = info.Language;
            City = info.City;
            State = info.State;
            Address = info.Address;
            Zipcode = info.Zipcode;
            Phone = info.Phone.Number;
            // Goes through the Birthday setter, so DateTime.MinValue becomes "no birthday".
            Birthday = info.Birthday;
            referredByPlayer = info.ReferredByPlayer;
            SecretAnswer = info.SecretAnswer;
            secretQuestion = info.SecretQuestion;
            AvatarImage = info.AvatarImage;
            Ssn = info.Ssn;
            // The face selector is built from the session face configuration with the player's
            // current face preselected.
            Face = new FacesGroupedSingleSelector(SessionData.FaceConfig, info.Face);            
            Sex = info.Sex;
            // Unlike the new-player constructor, this one builds the selector whether or not the
            // email-authorization feature is on.
            AuthorizationByEmail = AuthorizationByEmail = new BooleanSingleSelector("Enabled", "Disabled", info.AuthorizationByEmail);
        }

        /// <summary>
        /// Starting state for a new player. Country defaults to the NA id under BELBEREX_SPECIFIC
        /// and to the session default otherwise.
        /// </summary>
        protected PlayerPersonalEditable(IServer server) : base(server)
        {
            Player = new BLPlayer(server);
            var countryId = FeatureManager.HasFeature(new Feature(FeatureKeys.BELBEREX_SPECIFIC), server) ?
                Constants.NaCountryId :
                SessionData.Options.DefaultCountryId;
            // The country selector starts with countryId selected, as chosen by the feature check
            // above.
            CountryRequired = TLConverter.GetTypesSelector<BLBaseGUID>("SYNTH_COUNTRIES", server, countryId);
            Language = TLConverter.GetTypesSelector<BLBaseGUID>("SYNTH_LANGUAGES", server,
                SessionData.Options.DefaultLanguageId);
            Face = new FacesGroupedSingleSelector(SessionData.FaceConfig);
            Sex = TLConverter.GetTypesSelector("SYNTH_PLAYER_SEXTYPE", server, false);

            // Without the feature, AuthorizationByEmail stays null. InitTransport reads it only
            // after an equivalent feature check passes.
            if (FeatureManager.HasFeature(new Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL), server))
            {
                AuthorizationByEmail = new BooleanSingleSelector("Enabled", "Disabled");
            }
        }

        protected PlayerPersonalEditable()
        {
        }

        /// <summary>
        /// Reads and writes through to Player.Account, so an edit here changes the wrapped BLPlayer
        /// directly.
        /// </summary>
        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.ENGLISH_PHRASE)]
        [Required]
        public string Account
        {
            get { return Player.Account; }

            set { Player.Account = value; }
        }

        /// <summary>
        /// Read-only twin of Account with the same value. GetOrderProperties lists this one rather
        /// than Account.
        /// </summary>
        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Player")]
        public string AccountReadonly
        {
            get { return Player.Account; }
        }

        [DescriptionText("Player email")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Email")]
        [EditMaskString(EditMaskKeys.EMAIL)]
        public string ActiveEmail { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Authorization by email")]
        [Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL)]
        public BooleanSingleSelector AuthorizationByEmail { get; set; }

        [DescriptionText("Player address")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Address")]
        [EditMaskString(EditMaskKeys.ADDRESS)]
        public string Address { get; set; }

        [DescriptionText("Player city")]
        [OrderedCategory("Address", 2)]
        [DisplayText("City")]
        [EditMaskString(EditMaskKeys.ENGLISH_NAME)]
        public string City { get; set; }

        /// <summary>
        /// CountryRequired and Country share one value; the feature attributes pick which of the
        /// two is shown, required only outside BELBEREX_SPECIFIC.
        /// </summary>
        [DescriptionText("Player country")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Country")]
        [Required]
        [FeatureNot(FeatureKeys.BELBEREX_SPECIFIC)]
        public TypesSelector CountryRequired { get; set; }

        /// <summary>
        /// Proxy for CountryRequired, so either property reads and writes the same selector.
        /// </summary>
        [DescriptionText("Player country")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Country")]
        [Feature(FeatureKeys.BELBEREX_SPECIFIC)]
        public TypesSelector Country
        {
            get { return CountryRequired; }
            set { CountryRequired = value; }
        }

        [DescriptionText("Player first name")]
        [OrderedCategory("Player", 1)]
        [DisplayText("First name")]
        [EditMaskString(EditMaskKeys.PLAYER_NAMES)]
        public string FirstName { get; set; }

        [DescriptionText("Player last name")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Last name")]
        [EditMaskString(EditMaskKeys.PLAYER_NAMES)]
        public string LastName { get; set; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.ENGLISH_WORD)]
        [Required]
        public string Nickname { get; set; }

        [DescriptionText("Please use ONLY english letters, digits and punctuation marks")]
        [OrderedCategory("Player", 1)]
        [DisplayText("Password")]
        [EditMaskString(EditMaskKeys.PASSWORD)]
        [Required]
        public string Password { get; set; }

        [DescriptionText("Player state")]
        [OrderedCategory("Address", 2)]
        [DisplayText("State")]
        [EditMaskString(EditMaskKeys.ENGLISH_COMMON_PHRASE)]
        public string State { get; set; }

        [DescriptionText("Player ZIP code")]
        [OrderedCategory("Address", 2)]
        [DisplayText("ZIP code")]
        [EditMaskString(EditMaskKeys.NUMERIC_WORD)]
        public string Zipcode { get; set; }

        [DescriptionText("Player phone number")]
        [OrderedCategory("Address", 2)]
        [DisplayText("Phone")]
        [EditMaskString(EditMaskKeys.PHONE)]
        public string Phone { get; set; }

        /// <summary>
        /// DateTime.MinValue stands for "no birthday" in both directions. Setting MinValue clears
        /// the BLBirthday, and reading with none set returns MinValue.
        /// </summary>
        [OrderedCategory("Player", 1)]
        [DisplayText("Birthday")]
        public DateTime Birthday
        {
            get { return birthday?.Date ?? DateTime.MinValue; }
            set { birthday = value != DateTime.MinValue ? new BLBirthday(value) : null; }
        }

        [CommonCategory]
        [DisplayText("Language")]
        public TypesSelector Language { get; set; }

        /// <summary>
        /// Returns the same selector instance as Language, shown without edit rights.
        /// </summary>
        [CommonCategory]
        [DisplayText("Language")]
        public TypesSelector LanguageReadonly => Language;        

        [OrderedCategory("Player", 1)]
        [DisplayText("Secret answer")]
        public string SecretAnswer { get; set; }      

        [CommonCategory]
        [DisplayText("Face")]
        [Required]
        public FacesGroupedSingleSelector Face { get; set; }

        /// <summary>
        /// Get-only, so it is assigned only in the constructor that copies an existing record.
        /// InitTransport does not send it.
        /// </summary>
        [CommonCategory]
        [DisplayText("Avatar")]
        [Feature(FeatureKeys.PLAYER_AVATAR)]
        public ImageData AvatarImage { get; }

        /// <summary>
        /// Shown under the feature expression over DGA and SSN, while SsnRequired is shown under
        /// its own feature attribute. Both read and write the same value.
        /// </summary>
        [CommonCategory]
        [DisplayText("SSN")]
        [EditMaskString(EditMaskKeys.SSN)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.DGA, FeatureKeys.SSN)]
        public string Ssn { get; set; }

        [CommonCategory]
        [DisplayText("SSN")]
        [EditMaskString(EditMaskKeys.SSN)]
        [Feature(FeatureKeys.SSN, FeatureKeys.DGA)]
        [Required]
        public string SsnRequired
        {
            get
            {
                return Ssn;
            }
            set
            {
                Ssn = value;
            }
        }

        [OrderedCategory("Player", 1)]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public TypesSelector Sex { get; set; }

        #region Non editable

        public BLPlayer Player { get; }

        #endregion

        /// <summary>
        /// Face, nickname and sex are first copied onto Player, and only then does
        /// Player.GetPlayer() build the transport player. Reversing the order would send the old
        /// values. The method is virtual so derived editors can extend the transport.
        /// </summary>
        protected virtual void InitTransport(TPlayerPersonal info)
        {
            Player.Network = Face.SelectedItem;
            Player.NickName = Nickname;
            Player.Sex = Sex?.Selected;

            info.player = Player.GetPlayer();
            info.firstName = FirstName;
            info.lastName = LastName;
            info.activeEmail = ActiveEmail;
            info.nickname = Nickname;
            info.password = Password;
            // With no country selected, the transport falls back to the NA country id rather than
            // sending an empty selection.
            info.country = CountryRequired.Selected != null ?
                TLConverter.PrepareSelected(CountryRequired) :
                TLConverter.PrepareGuid(Constants.NaCountryId);
            info.language = TLConverter.PrepareSelected(Language);
            info.city = City;
            info.state = State;
            info.address = Address;
            info.zipcode = Zipcode;
            info.phone = Phone;
            // The stored BLBirthday is passed as is, which is null when the birthday was set to
            // DateTime.MinValue.
            info.birthday = TLConverter.PrepareBirthday(birthday);
            info.referredBy = referredByPlayer?.GetPlayer();
            info.secretQuestion = secretQuestion;
            info.secretAnswer = SecretAnswer;
            info.ssn = Ssn;

            // Custom field values are set only when the feature is on. Otherwise they keep the new
            // transport's default value.
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL), Server))
            {
                BLCustomFields customFields = Constants.CustomFields;
                BLBooleanCustomFieldValue customField = new BLBooleanCustomFieldValue(AuthorizationByEmail.SelectedId,
                    customFields.AuthorizationByEmail);
                info.customFieldValues = new []
                { 
                    customField.CreateTransport()
                };
            }
        }
        
        /// <summary>
        /// Each call builds a new transport object, so repeated conversions share no state.
        /// </summary>
        protected override TPlayerPersonal ConverToTransport()
        {
            var info = new TPlayerPersonal();

            InitTransport(info);

            return info;
        }

        public override string GetCaption()
        {
            return Player.GetCaption();
        }

        /// <summary>
        /// The names are plain strings, not nameof. Renaming a property without updating this list
        /// breaks the ordering for that property.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "AccountReadonly",
                "Nickname",
                "ActiveEmail",
                "AuthorizationByEmail",
                "FirstName",
                "LastName",
                "Sex",
                "Birthday",
                "Ssn",
                "SsnRequired",
                "Address",
                "City",
                "State",
                "Zipcode",
                "CountryRequired",
                "Country",
                "Phone",
                "LanguageReadonly",
                "Face",
                "AvatarImage"
            };
        }
    }
}
