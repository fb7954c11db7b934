/*
 * Agent version of promotional code deactivation. It keeps the inherited behaviour and only
 * changes the permission checked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

    internal class DeactivateAgentPromotionalCodeAction : DeactivatePromotionalCodeAction
    {
        protected override string Permission => "Deactivate agent promotional code (Agent Explorer)";
   }
}
