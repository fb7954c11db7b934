using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    /// <summary>
    /// Opens the pause-all dialog with the numbers of runs that will be paused; on OK the subclass
    /// saves what the dialog holds, on Cancel nothing is sent.
    /// </summary>
    internal abstract class BasePauseAllTournamentsPresenter
    {
        private readonly BasePauseAllTournamentsService service;
        private readonly PauseAllTrournamentsForm view;

        protected BasePauseAllTournamentsPresenter(BasePauseAllTournamentsService service, PauseAllTrournamentsForm view)
        {
            this.service = service;
            this.view = view;
        }

        public async void Show()
        {
            view.ShowCounts(await service.CountTournaments());
            if (view.ShowDialog() == DialogResult.OK)
            {
                Save();
            }
        }

        protected abstract void Save();
    }
}
