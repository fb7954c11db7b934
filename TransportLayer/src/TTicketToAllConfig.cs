/*
 * Prize distribution rule config with a tournament guid plus the moveStacks and payKoBounty flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TTicketToAllConfig : TBasePrizeDistributionRuleConfig
	{
		public bool moveStacks;
		public bool payKoBounty;
		public TGuid tournamentId;

		public TTicketToAllConfig()
		{
		}
	}
}
