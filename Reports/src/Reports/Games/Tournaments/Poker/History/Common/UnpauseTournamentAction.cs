/*
 * Single-selection action that resumes one paused tournament. It is enabled only when the selected
 * history row's status is Paused. It asks a yes/no question naming the tournament's type, looked
 * up in the server's DYID_TOURNEY_TYPE dictionary. If the user does not answer No, it sends an
 * asynchronous continue request with the tournament's GUID to its server.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class UnpauseTournamentAction : SingleSelectionAction
    {
        private readonly string caption;

        /// <summary>
        /// Caption defaults to "Unpause tournament", and the permission comes from the caller.
        /// </summary>
        public UnpauseTournamentAction(string permission, string caption = "Unpause tournament")
        {
            Permission = permission;
            this.caption = caption;
        }

        public override string GetCaption()
        {
            return caption;
        }

        protected override string Permission { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;

            return TournamentStatus.Paused == tournament.Status;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (ITournamentHistory)selectedObject;

            // The dictionary is fetched for the tournament's own server, so the type name in the
            // question comes from that server's entries.
            var gUIDDictionary = AllDictionaries.Instance.GetDictionary("DYID_TOURNEY_TYPE", tournament.Server);

            var question = string.Format(Resources.Q_CONTINUE_TOURNAMENT, gUIDDictionary[tournament.TourneyType]);

            // Only an explicit No stops the request; any other result goes on to send it.
            if (MessageHelper.ShowQuestionMessage(question) == DialogResult.No)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.CONTINUE_TOURNAMENT, tournament.Server, TLConverter.PrepareGUIDArray(tournament.Guid));
        }
    }
}
