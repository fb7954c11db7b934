/*
 * A server tree action, shown with its caption from resources and guarded by its permission. It
 * opens an empty tournament jackpot form in create mode through a presenter bound to the chosen
 * server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
	/// <summary>
	/// Opens the tournament jackpot form for a new jackpot.
	/// </summary>
	class CreateTournamentJackpotAction : ServerTreeAction
	{
		public override string GetCaption()
		{
			return Resources.CREATE_TOURNAMENT_JACKPOT;
		}

		protected override string Permission => "Create tournament jackpot";

		protected override void Execute( IServer server )
		{
			new TournamentJackpotPresenter( new TournamentJackpotForm( OperationType.Create ), server ).Show();
		}
	}
}
