/*
 * Holds a bot's personal details read once from a TBotPersonal transport. The constructor copies
 * the plain strings and turns the country and language ids into TypesSelector values looked up in
 * the server's dictionaries. Every field is readonly afterwards.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.BizLogic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo
{
	internal class BLBotPerson: BLBaseSMObject
	{
		public BLBotPerson(TBotPersonal transport, IServer server):
			base(transport, server)
		{
			city = transport.city;
			// Country and language are resolved against this server's SYNTH_COUNTRIES and
			// SYNTH_LANGUAGES dictionaries, so the transport id becomes a selector that
			// BLBotsList.PersonalData can print.
			country = TLConverter.GetTypesSelector("SYNTH_COUNTRIES", server, transport.country);
			language = TLConverter.GetTypesSelector("SYNTH_LANGUAGES", server, transport.language);
			firstName = transport.firstName;
			lastName = transport.lastName;
			nickName = transport.nickName;
		}

		public string City
		{
			get { return city; }
		}

		private readonly string city;

		public TypesSelector Country
		{
			get { return country; }
		}

		private readonly TypesSelector country;

		public string FirstName
		{
			get { return firstName; }
		}

		private readonly string firstName;

		public TypesSelector Language
		{
			get { return language; }
		}

		private readonly TypesSelector language;

		public string LastName
		{
			get { return lastName; }
		}

		private readonly string lastName;

		public string NickName
		{
			get { return nickName; }
		}

		private readonly string nickName;
	}
}
