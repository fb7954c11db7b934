/*
 * Presenter for the pause-all dialog. It keeps typed references to its service and form alongside
 * the base presenter, so Save can pass the form's comment to the service's pause-all request.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsPresenter : BasePauseAllTournamentsPresenter
    {
        private readonly PauseAllTrournamentsForm view;
        private readonly PauseAllTournamentsService pauseAllTournamentsService;

        public PauseAllTournamentsPresenter(PauseAllTournamentsService pauseAllTournamentsService, PauseAllTrournamentsForm view)
            : base(pauseAllTournamentsService, view)
        {
            this.pauseAllTournamentsService = pauseAllTournamentsService;
            this.view = view;
        }

        /// <summary>
        /// The comment is read when Save runs, so the text in the form at that moment is what goes
        /// with the request.
        /// </summary>
        protected override void Save()
        {
            pauseAllTournamentsService.Save(view.Comment);
        }
    }
}
