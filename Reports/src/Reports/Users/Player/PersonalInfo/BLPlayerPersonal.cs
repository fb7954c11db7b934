/*
 * Builds a read-only player personal-information report object from a transport-layer
 * TPlayerPersonal record and the server it came from. The constructor copies most fields straight
 * across. Some fields go through TLConverter or are read from the converted Player, which is why
 * Player must be set first. Whether the email, phone and email-authorization values are filled in
 * depends on server features checked at construction time. The display attributes group properties
 * into categories, and GetOrderProperties fixes the order in which they are shown.
 */
#region Using Directives

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.CustomFields;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;

#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
    [ClassVersion("1.31")]
    class BLPlayerPersonal : BLReportBase
    {
        #region main data

        [OrderedCategory("Player", 1)]
        [DisplayText("Player")]
        public string Account { get; }

        public BLPlayer Player { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Email")]
        public EmailWithConfirmation ActiveEmail { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Authorization by email")]
        [Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL)]
        public bool AuthorizationByEmail { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("Address")]
        public string Address { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("City")]
        public string City { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("Country")]
        public ReportsBase.Selectors.TypesSelector Country { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("First name")]
        public string FirstName { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Last name")]
        public string LastName { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Nickname")]
        public string Nickname { get; }
        
        [OrderedCategory("Player", 1)]
        [DisplayText("Password")]
        public string Password { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("State")]
        public string State { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("ZIP code")]
        public string Zipcode { get; }

        [OrderedCategory("Address", 2)]
        [DisplayText("Phone")]
        public PhoneWithConfirmation Phone { get; }
        
        [OrderedCategory("Player", 1)]
        [DisplayText("Birthday")]
        public DateTime Birthday { get; }

        [CommonCategory]
        [DisplayText("Language")]
        public ReportsBase.Selectors.TypesSelector Language { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Secret answer")]
        public string SecretAnswer { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Avatar")]
        [Feature(FeatureKeys.PLAYER_AVATAR)]
        public ImageData AvatarImage { get; }

        [CommonCategory]
        [DisplayText("SSN")]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.DGA, FeatureKeys.SSN)]
        public string Ssn { get; }

        [OrderedCategory("Player", 1)]
        [DisplayText("Sex")]
        [Feature(FeatureKeys.SEX)]
        public ReportsBase.Selectors.TypesSelector Sex { get; }

        public BLPlayer ReferredByPlayer { get; }

        public string SecretQuestion { get; }

        #endregion

        public BLPlayerPersonal(TPlayerPersonal info, IServer server) : base(info, server)
        {
            // Player is converted first because Account, EmailConfirmed, Network and Sex are read
            // from it further down, so moving this line below any of those reads would break them.
            Player = TLConverter.GetPlayer(info.player, server);
            Account = Player.Account;
            FirstName = info.firstName;
            LastName = info.lastName;

            // With EMAIL_NOTIFICATION enabled, the confirmation state comes from the player's
            // EmailConfirmed flag. Otherwise null is passed, so the email carries no confirmation
            // state at all rather than an unconfirmed one.
            ActiveEmail = FeatureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server, null)
                ? new EmailWithConfirmation(info.activeEmail, Player.EmailConfirmed)
                : new EmailWithConfirmation(info.activeEmail, null);

            Nickname = info.nickname;
            Password = info.password;
            // Country and Language are resolved against different named type lists but follow the
            // same pattern, pairing the raw value from info with its list.
            Country = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, info.country);
            Language = TLConverter.GetTypesSelector("SYNTH_LANGUAGES", server, info.language);
            City = info.city;
            State = info.state;
            Address = info.address;
            Zipcode = info.zipcode;

            // This mirrors the email logic above, but here the verified flag comes from the
            // transport record (info.phoneVerified) rather than from Player.
            Phone = FeatureManager.HasFeature(new Feature(FeatureKeys.SMS_NOTIFICATION), server, null)
                ? new PhoneWithConfirmation(info.phone, info.phoneVerified)
                : new PhoneWithConfirmation(info.phone, null);

            var birthday = TLConverter.GetBirthday(info.birthday);
            // Birthday is not nullable, so a missing birthday becomes DateTime.MinValue. .Date
            // drops any time of day, so a value of 1990-05-04 13:00 is stored as 1990-05-04 00:00.
            Birthday = birthday?.Date ?? DateTime.MinValue;

            ReferredByPlayer = TLConverter.GetPlayer(info.referredBy, server);
            SecretAnswer = info.secretAnswer;
            SecretQuestion = info.secretQuestion;

            // AvatarImage stays null unless there is an avatar whose image bytes are present and
            // non-empty, so no ImageData is ever built from an empty array.
            if (info.avatar != null && info.avatar.imageValue != null && info.avatar.imageValue.Any())
            {
                AvatarImage = new ImageData(info.avatar.imageValue);
            }

            Ssn = info.ssn;
            Face = Player.Network;
            // Unlike Country and Language, Sex uses the generic BLBaseGUID overload and takes its
            // value from Player.Sex instead of from info.
            Sex = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_PLAYER_SEXTYPE", server, Player.Sex);

            var customFieldValues = new BLCustomFieldValues(info.customFieldValues);
            // AuthorizationByEmail keeps its default of false unless the feature is enabled and
            // the custom field is present. The cast throws InvalidCastException if that field
            // holds a value of a different type, and a null boolean value reads as false.
            if (FeatureManager.HasFeature(new Feature(FeatureKeys.AUTHORIZATION_BY_EMAIL), server, null))
            {
                AuthorizationByEmail = false;
                var customFields = Constants.CustomFields;
                if (customFieldValues.Values.ContainsKey(customFields.AuthorizationByEmail))
                {
                    var booleanCustomField = (BLBooleanCustomFieldValue)customFieldValues.Values[customFields.AuthorizationByEmail];
                    AuthorizationByEmail = booleanCustomField.Value.GetValueOrDefault();
                }
            }
        }

        /// <summary>
        /// This constructor leaves every property at its default, Player included, so GetCaption
        /// cannot be used on such an instance unless Player is set.
        /// </summary>
        protected BLPlayerPersonal()
        {
        }

        #region BLReportBase

        public override string GetCaption()
        {
            return Player.GetCaption();
        }

        /// <summary>
        /// Each string must match a property name exactly. Renaming a property without updating
        /// this list would drop it from the ordering.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Account",
                "Nickname",
                "ActiveEmail",
                "AuthorizationByEmail",
                "FirstName",
                "LastName",
                "Sex",
                "Birthday",
                "Ssn",
                "Address",
                "City",
                "State",
                "Zipcode",
                "Country",
                "Phone",
                "Language",
                "Face",
                "AvatarImage"
            };
        }

        #endregion
    }
}
