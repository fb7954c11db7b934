/*
 * Serves as the base for poker tournament option view models. It adds typed access to the
 * inherited setting as BLPokerTournamentSettings.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General
{
	internal abstract class BasePokerTournamentSettingOptionViewModel : BaseTournamentSettingOptionViewModel
	{
		protected BasePokerTournamentSettingOptionViewModel(TounamentSettingOptionType optionType)
			: base(optionType)
		{
		}

		/// <summary>
		/// The cast throws InvalidCastException if the inherited setting is not a poker setting.
		/// </summary>
		protected BLPokerTournamentSettings PokerTournamentSetting => (BLPokerTournamentSettings)tournamentSetting;
	}
}
