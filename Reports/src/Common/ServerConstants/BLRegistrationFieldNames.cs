/*
 * Copies nineteen registration field name strings from a transport object into readonly fields and
 * exposes each one through a get-only property. Unlike the other types here, these values stay
 * plain strings and are not wrapped in BLBaseGUID. Because string references are copied,
 * reassigning the transport fields later does not change what this object returns.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRegistrationFieldNames
    {
        /// <summary>
        /// These readonly string fields are assigned once in the constructor. Any of them may be
        /// null if the matching transport field is null, since the code makes no check.
        /// </summary>
        private readonly string address;
        private readonly string birthday;
        private readonly string campaignName;
        private readonly string city;
        private readonly string confirmPassword;
        private readonly string country;
        private readonly string email;
        private readonly string firstName;
        private readonly string lastName;
        private readonly string login;
        private readonly string nickName;
        private readonly string password;
        private readonly string phone;
        private readonly string revenuePercent;
        private readonly string secretQuestion;
        private readonly string state;
        private readonly string url;
        private readonly string zip;
        private readonly string preferredCurrency;

        /// <summary>
        /// Copies the values field by field with no validation or defaults, and a null transport
        /// throws NullReferenceException at the first access. A new field name needs a field, an
        /// assignment here and a property.
        /// </summary>
        public BLRegistrationFieldNames(TNameRegistrationFields transport)
        {
            this.address = transport.address;
            this.birthday = transport.birthday;
            this.campaignName = transport.campaignName;
            this.city = transport.city;
            this.confirmPassword = transport.confirmPassword;
            this.country = transport.country;
            this.email = transport.email;
            this.firstName = transport.firstName;
            this.lastName = transport.lastName;
            this.login = transport.login;
            this.nickName = transport.nickName;
            this.password = transport.password;
            this.phone = transport.phone;
            this.revenuePercent = transport.revenuePercent;
            this.secretQuestion = transport.secretQuestion;
            this.state = transport.state;
            this.url = transport.url;
            this.zip = transport.zip;
            this.preferredCurrency = transport.preferredCurrency;
        }

        /// <summary>
        /// Returns whatever was copied from transport, including null.
        /// </summary>
        public string Address { get { return address; } }
        public string Birthday { get { return birthday; } }
        public string CampaignName { get { return campaignName; } }
        public string City { get { return city; } }
        public string ConfirmPassword { get { return confirmPassword; } }
        public string Country { get { return country; } }
        public string Email { get { return email; } }
        public string FirstName { get { return firstName; } }
        public string LastName { get { return lastName; } }
        public string Login { get { return login; } }
        public string NickName { get { return nickName; } }
        public string Password { get { return password; } }
        public string Phone { get { return phone; } }
        public string RevenuePercent { get { return revenuePercent; } }
        public string SecretQuestion { get { return secretQuestion; } }
        public string State { get { return state; } }
        public string Url { get { return url; } }
        public string Zip { get { return zip; } }
        public string PreferredCurrency { get { return preferredCurrency; } }
    }
}
