/*
 * Editable agent record that converts both ways with a TAgentInfo transport. One constructor
 * starts a blank agent with a status selector, and the other copies the fields from the server's
 * transport. ConverToTransport builds a new transport from the current properties to send back.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	public class BLAgentInfo : BLBaseEditable<TAgentInfo>
	{
		public BLAgentInfo(IServer server) :
			base(server)
		{
			// A new agent gets only a status selector here; Email has no setter, so it stays null
			// for agents built this way.
			Status = TLConverter.GetTypesSelector("DYID_AGENT_STATUSES", server, true);
		}

		public BLAgentInfo(TAgentInfo agentInfo, IServer server) :
			base(agentInfo, server)
		{
			Network = agentInfo.network;
			Email = agentInfo.email;
			FirstName = agentInfo.firstName;
			LastName = agentInfo.lastName;
			Login = agentInfo.login;
			Status = TLConverter.GetTypesSelector("DYID_AGENT_STATUSES", server, agentInfo.status);
			AffiliateWallet = TLConverterBase.GetBaseGUID(agentInfo.affiliateWallet);
			PreferredWallet = TLConverterBase.GetBaseGUID(agentInfo.preferredWallet);
		}

		protected override TAgentInfo ConverToTransport()
		{
			return new TAgentInfo()
			{
				login = Login,
				firstName = FirstName,
				lastName = LastName,
				alias = Login,
				status = TLConverter.PrepareSelected(Status),
				email = Email,
				network = TLConverter.PrepareString(Network),
				preferredWallet = TLConverter.PrepareGuid(PreferredWallet),
				affiliateWallet = TLConverter.PrepareGuid(AffiliateWallet)
			};
		}

		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Login { get; set; }
		public string Network { get; set; }
		public string Email { get; }
		/// <summary>
		/// Built on each read; a null name becomes empty, so two null names give a single space.
		/// </summary>
		public string FullName => FirstName + " " + LastName;
		public BLBaseGUID AffiliateWallet { get; set; }
		public BLBaseGUID PreferredWallet { get; set; }
		public TypesSelector Status { get; }
	}
}
