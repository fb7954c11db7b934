/*
 * Agent version of promotional code activation. It keeps the inherited behaviour and only changes
 * the permission checked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

    internal class ActivateAgentPromotionalCodeAction : ActivatePromotionalCodeAction
    {
        protected override string Permission => "Activate agent promotional code (Agent Explorer)";
   }
}
