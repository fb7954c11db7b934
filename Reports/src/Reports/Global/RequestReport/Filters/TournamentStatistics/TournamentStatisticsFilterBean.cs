using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
	/// <summary>
	/// Between the request form and the tournament statistics logic: the form's three searches,
	/// Init to start them once they are set, and a Save for each search's choice.
	/// </summary>
	internal class TournamentStatisticsFilterBean
	{
		public IFindSingleObjectView<FoundTournamentRow> FindTournamentView { get; set; }

		public IFindSingleObjectView<FoundTournamentSettingRow> FindTournamentSettingView { get; set; }

		public IFindSingleObjectView<FoundTournamentSeriesRow> FindTournamentSeriesView { get; set; }

		public Action Init { get; set; }

		public Action SaveTournament { get; set; }

		public Action SaveTournamentSetting { get; set; }

		public Action SaveTournamentSeries { get; set; }
	}
}
