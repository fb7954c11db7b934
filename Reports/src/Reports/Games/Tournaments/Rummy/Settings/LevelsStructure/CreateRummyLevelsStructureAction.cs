/*
 * Server tree action captioned "Create rummy levels structure". It declares a permission with that
 * same name and receives the chosen server in Execute.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.LevelsStructure
{
    internal class CreateRummyLevelsStructureAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create rummy levels structure";
        }

        protected override string Permission => "Create Rummy levels structure";

        protected override void Execute(IServer server)
        {
        }
    }
}
