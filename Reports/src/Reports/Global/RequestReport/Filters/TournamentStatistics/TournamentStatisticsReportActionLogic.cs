/*
 * Connects a tournament-statistics filter form to three single-object search presenters. The
 * constructor stores its collaborators and hands four callbacks to the bean. Init builds one
 * presenter for each search view, and each Save callback copies the chosen row's identifier into
 * the filter. Init must run before any Save callback, because the presenters stay null until it
 * does. The tournament search is limited to three statuses and three tournament types, while the
 * setting search uses the same types but gets no status list.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
	class TournamentStatisticsReportActionLogic
	{
		readonly TournamentStatisticsFilterBean bean;
		readonly BLTournamentStatisticsFilter tournamentStatisticsFilter;
		readonly BizLogic.IServer server;
		/// <summary>
		/// Statuses passed only to the tournament search; the setting search receives null in their
		/// place.
		/// </summary>
		readonly TournamentStatus[] tournamentStatuses = new[] { TournamentStatus.Completed, TournamentStatus.CanceledAfter, TournamentStatus.CanceledBeforeStart };

		FindSingleObjectPresenter<FoundTournamentRow> findTournamentPresenter;
		FindSingleObjectPresenter<FoundTournamentSettingRow> findTournamentSettingPresenter;
		FindSingleObjectPresenter<FoundTournamentSeriesRow> findTournamentSeriesPresenter;

		public TournamentStatisticsReportActionLogic(
			TournamentStatisticsFilterBean bean,
			BLTournamentStatisticsFilter tournamentStatisticsFilter,
			BizLogic.IServer server)
		{
			this.bean = bean;
			this.tournamentStatisticsFilter = tournamentStatisticsFilter;
			this.server = server;

			// The bean calls back through these delegates, and since they point at instance
			// methods, the bean keeps this logic object reachable after construction.
			bean.Init = Init;
			bean.SaveTournament = SaveTournament;
			bean.SaveTournamentSetting = SaveTournamentSetting;
			bean.SaveTournamentSeries = SaveTournamentSeries;
		}

		void Init()
		{
			BLConstants constants = SessionDataCache.Instance[server].Constants;

			BLTourneyTypes tourneyTypes = constants.TourneyTypes;
			// The types come from the server's cached session constants and are shared by the
			// tournament search and the setting search.
			var tournamentTypes = new[] {
				tourneyTypes.Regular,
				tourneyTypes.SitAndGo,
				tourneyTypes.Windfall
			};

			findTournamentPresenter = new FindSingleObjectPresenter<FoundTournamentRow>(
				bean.FindTournamentView,
				new FindTournamentService(tournamentStatuses, tournamentTypes, WalletAttributes.General, server));
			findTournamentPresenter.EnableEmpty();

			findTournamentSettingPresenter = new FindSingleObjectPresenter<FoundTournamentSettingRow>(
				bean.FindTournamentSettingView,
				new FindTournamentSettingService(null, tournamentTypes, WalletAttributes.General, server));
			findTournamentSettingPresenter.EnableEmpty();

			findTournamentSeriesPresenter = new FindSingleObjectPresenter<FoundTournamentSeriesRow>(
				bean.FindTournamentSeriesView,
				new FindTournamentSeriesService(server));
			findTournamentSeriesPresenter.EnableEmpty();
		}

		/// <summary>
		/// Reads the presenter's current selection directly, so it depends on Init having created
		/// the presenter first.
		/// </summary>
		void SaveTournament() => tournamentStatisticsFilter.SetTournamentId(findTournamentPresenter.Selected.Tournament.Guid);

		void SaveTournamentSetting() =>
			tournamentStatisticsFilter.SetTournamentSettingsId(findTournamentSettingPresenter.Selected.TournamentSetting.Guid);

		void SaveTournamentSeries() =>
			tournamentStatisticsFilter.SetTournamentSeriesId(findTournamentSeriesPresenter.Selected.SatelliteSeriesId);
	}
}
