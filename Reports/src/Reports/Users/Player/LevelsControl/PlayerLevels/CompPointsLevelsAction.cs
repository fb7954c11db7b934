/*
 * Report action that opens the comp-points levels editor for the selected report object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

internal class CompPointsLevelsAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Manage levels";
    }

    protected override string Permission => "Manage levels";

    protected override void Execute(BLBase selectedObject)
    {
        // The selected object must be a BLCompPointsLevelsReport, or the cast throws.
        new CompPointsLevelsActionLogic(((BLCompPointsLevelsReport)selectedObject).Guid, selectedObject.Server).Call();
    }
}
