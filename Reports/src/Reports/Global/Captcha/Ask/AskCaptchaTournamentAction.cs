/*
 * Abstract base for asking one tournament player for a captcha, gated by the "Ask captcha"
 * permission. Subclasses decide when the action is available and can use CheckTournamentStatus for
 * that. Executing casts the selection to IDataForBunUnbanAction and passes it to the ask-captcha
 * logic with false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    /// <summary>
    /// Asks a captcha of the selected tournament player.
    /// </summary>
    internal abstract class AskCaptchaTournamentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA";
        }

        protected override string Permission => "Ask captcha";

        /// <summary>
        /// A captcha is asked only while the tournament is played.
        /// </summary>
        protected static bool CheckTournamentStatus(TournamentStatus status)
        {
            // The five statuses listed give true. Any other value, including one added to the enum
            // later, falls to default and gives false.
            switch (status)
            {
                case TournamentStatus.LateRegistration:
                case TournamentStatus.Seating:
                case TournamentStatus.Dealing:
                case TournamentStatus.Running:
                case TournamentStatus.Paused:
                    return true;
                default:
                    return false;
            }
        }

        protected override void Execute(BLBase selectedObject)
        {
            AskCaptchaTournamentActionLogic.Call((IDataForBunUnbanAction)selectedObject, false);
        }
    }
}
