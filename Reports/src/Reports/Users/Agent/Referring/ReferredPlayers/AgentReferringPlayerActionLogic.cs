/*
 * Runs the manual referral flow with an agent as referrer and a player as referral. The base
 * receives the agent converted to a user, the player user type and the REFER_PLAYER_BY_AGENT
 * method. This class adds the labels, the form and the campaign list. Call runs the base first,
 * then initializes the form, then loads the agent campaigns asynchronously. OnAgentCampaignsLoaded
 * keeps only the campaigns whose type is an agent player campaign type and either hands them on or
 * shows an error.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    /// <summary>
    /// Refers a player to an agent under one of the agent campaigns for players.
    /// </summary>
    internal class AgentReferringPlayerActionLogic : ManualRefferingActionLogicBase
    {
        private readonly BLAgentInfo agent;

        private readonly ManualReferringForm form;

        public AgentReferringPlayerActionLogic(BLAgentInfo agent, IServer server)
            : base(UserHelper.ConvertAgentToUser(agent), SessionDataCache.Instance[server].Constants.UserTypes.Player, MethodIdCM.REFER_PLAYER_BY_AGENT, server)
        {
            this.agent = agent;
            // Captions for the two sides of the referral, as the form shows them.
            bean.ReferrerUserType = "Agent";
            bean.ReferralUserType = "Player";
            // The form is built on the bean the base created, so it must come after the base
            // constructor.
            form = new ManualReferringForm(bean);
            // Tells the user search view that it looks for players.
            bean.FindUserView.ObjectType = "players";
        }

        public override void Call()
        {
            base.Call();
            form.InitForm();
            // The campaign request is not awaited. The form is already initialized when the
            // campaigns arrive.
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.GET_AGENT_CAMPAIGNS,
                agent.Server,
                new object[] { new TGetAgentCampaignsArgs() },
                typeof(BLAgentCampaign),
                OnAgentCampaignsLoaded);
        }

        /// <summary>
        /// Players can only be referred under the agent campaign types for players.
        /// </summary>
        private void OnAgentCampaignsLoaded(object sender, AsyncCallEventArgs eventArgs)
        {
            var playerTypes = constants.CampaignTypes.AgentPlayerCampaignTypes;
            // A failed call gives null, and a filter that leaves nothing gives an empty list. Both
            // end in the error message that names the referrer.
            var campaigns = eventArgs.IsLoaded
                ? eventArgs.Objects.OfType<BLAgentCampaign>().Where(campaign => playerTypes.Contains(campaign.CampaignType.Selected))
                    .Select(campaign => new CollectionItem<BLAgentCampaign>(campaign)).ToList()
                : null;
            if (campaigns != null && campaigns.Count > 0)
                UpdateCampaigns(campaigns);
            else
                ShowError(string.Format(Properties.Resources.HAS_NO_CAMPAIGNS_TO_REFER, referrer.Name, "player"));
        }
    }
}
