/*
 * Runs the alias dialog for one selected affiliate, gated by its own permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal class SetAffiliateAliasForAffiliateAction : SingleSelectionAction
    {
        protected override string Permission
        {
            get { return "Set affiliate alias (Affiliate Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Set alias";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Wrapping the single row in a one-element array makes the shared logic take its
            // single-object path, with the one-affiliate message and a prefill from that
            // affiliate.
            new SetWebmasterAliasActionLogic().Call(new[] {selectedObject}, selectedObject.Server);
        }
    }
}
