/*
 * Hide and show tournament actions share a base that reads the selected sit'n'go info's IsVisible
 * flag and sends a visibility request. The hide variant passes true to the base. CheckActionState
 * first runs the base check, then returns Unknown when visibility is not known and Forbidden when
 * the tournament already has the target visibility; otherwise it returns Ok. Execute sends
 * SET_TOURNAMENT_VISIBILITY asynchronously with the prepared guid and the negated hide flag, so
 * hiding sends false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    internal class HideTournamentAction : HideShowTournamentAction
    {
        public override string GetCaption()
        {
            return "Hide tournament from lobby";
        }

        protected override string Permission
        {
            get { return "Hide tournament from lobby (Tournament Explorer)"; }
        }

        public HideTournamentAction() : base(true) { }
    }

    internal abstract class HideShowTournamentAction : SingleSelectionAction
    {
        /// <summary>
        /// True for the hide action and false for the show action; Execute sends its negation as
        /// the new visibility value.
        /// </summary>
        private readonly bool hide;


        protected HideShowTournamentAction(bool hide)
        {
            this.hide = hide;
        }

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            ActionState state = base.CheckActionState(selectedObject);
            if (state != ActionState.Ok)
            {
                return state;
            }

            // The selected object must be a BLBaseSitNGoInfo, or the cast throws.
            bool? selectedValue = ((BLBaseSitNGoInfo) selectedObject).IsVisible;
            if (!selectedValue.HasValue)
            {
                return ActionState.Unknown;
            }

            // The action is refused when it would not change anything. For example, hide=true with
            // IsVisible=false (already hidden) is Forbidden, and hide=false with IsVisible=true
            // (already shown) is Forbidden too.
            if (hide == true && selectedValue.Value == false || hide == false && selectedValue.Value == true)
            {
                return ActionState.Forbidden;
            }

            return ActionState.Ok;
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLBaseSitNGoInfo info = (BLBaseSitNGoInfo) selectedObject;
            System.Type dataObjectType = info.GetType();
            IServer serverId = info.Server;
            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.SET_TOURNAMENT_VISIBILITY,
                serverId,
                new object[] {TLConverter.PrepareGuid(info.Guid), !hide},
                dataObjectType);
        }
    }
}
