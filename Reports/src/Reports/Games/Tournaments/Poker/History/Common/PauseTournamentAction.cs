/*
 * Single-selection action that pauses one tournament. It is enabled only for a tournament history
 * row whose status is running, late registration or seating. It asks for a message to players in a
 * memo dialog. Unless that dialog is cancelled, it sends an asynchronous pause request to the
 * tournament's own server, with the tournament's GUID and the message.
 */
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PauseTournamentAction : SingleSelectionAction
    {
        private readonly string caption;

        /// <summary>
        /// Permission and caption both come from the caller, and caption defaults to "Pause
        /// tournament". The caption is also the prefix of the memo dialog's title.
        /// </summary>
        public PauseTournamentAction(string permission, string caption = "Pause tournament")
        {
            Permission = permission;
            this.caption = caption;
        }

        protected override string Permission { get; }

        public override string GetCaption()
        {
            return caption;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast expects each selected object to implement ITournamentHistory; any other
            // type makes it throw InvalidCastException.
            var tournament = (ITournamentHistory)selectedObject;

            return new[]
            {
                TournamentStatus.Running,
                TournamentStatus.LateRegistration,
                TournamentStatus.Seating
            }.Contains(tournament.Status);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;

            // The memo's maximum length is taken from the length of LocalValidityMasks.Chars100,
            // and the title shows the caption followed by the tournament name.
            var memoEditForm = new MemoEditForm(LocalValidityMasks.Chars100.Length)
            {
                Text = GetCaption() + ": " + tournament.Name,
                GroupText = Resources.MESSAGE_FOR_PLAYERS
            };

            memoEditForm.ShowDialog();

            // Only Cancel stops here; any other dialog result goes on to send the pause request
            // with the memo text.
            if (memoEditForm.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.PAUSE_TOURNAMENT, tournament.Server, TLConverter.PrepareGUIDArray(tournament.Guid), memoEditForm.MemoText);
        }
    }
}
