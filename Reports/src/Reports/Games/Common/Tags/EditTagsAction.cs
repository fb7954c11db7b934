/*
 * Adds a single-selection action that opens the tags editor for the selected row. The tag logic is
 * built from a boost pool report when the row is one, and from a tournament setting report
 * otherwise, and is then started.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    /// <summary>
    /// Edits the tags of the selected boost pool or poker tournament setting in the tags form.
    /// </summary>
    internal class EditTagsAction : SingleSelectionAction
    {
        public override string GetCaption() => "Edit tags";

        protected override string Permission => "Edit tags";

        protected override void Execute(BLBase selectedObject)
        {
            // Any row that is not a boost pool is cast to a tournament setting report, so a row of
            // another kind throws InvalidCastException here.
            var logic = selectedObject is PokerBoostPoolsReport pool
                ? new EditTagsActionLogic(pool)
                : new EditTagsActionLogic((BLBaseTournamentSettingReport)selectedObject);
            logic.Call();
        }
    }
}
