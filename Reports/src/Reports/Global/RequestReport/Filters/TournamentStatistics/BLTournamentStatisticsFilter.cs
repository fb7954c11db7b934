/*
 * Keeps the tournament, settings and series ids chosen by the request form's searches and turns
 * them into the transport filter for the server. Each id has its own setter. CreateTransport
 * converts all three with TLConverter.PrepareGuid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
	/// <summary>
	/// Filter of the tournament statistics report: the tournament, tournament settings and
	/// satellite series that the request form's searches chose; each is optional.
	/// </summary>
	internal class BLTournamentStatisticsFilter : BLBaseRequestReportFilter
	{
		/// <summary>
		/// Each id keeps its default until its setter runs, and a later call replaces the earlier
		/// choice.
		/// </summary>
		private BLBaseGUID tournamentId;
		private BLBaseGUID tournamentSettingsId;
		private BLBaseGUID tournamentSeriesId;

		public BLTournamentStatisticsFilter(IServer server) : base(server)
		{
		}

		public void SetTournamentId(BLBaseGUID id) => tournamentId = id;

		public void SetTournamentSettingsId(BLBaseGUID id) => tournamentSettingsId = id;

		public void SetTournamentSeriesId(BLBaseGUID id) => tournamentSeriesId = id;

		public override TReportFilter CreateTransport()
		{
			// The ids are read when this runs, so the setters must be called before the request is
			// sent.
			return new TTournamentStatisticsFilter
			{
				tournamentId = TLConverter.PrepareGuid(tournamentId),
				tournamentSettingsId = TLConverter.PrepareGuid(tournamentSettingsId),
				tournamentSeriesId = TLConverter.PrepareGuid(tournamentSeriesId)
			};
		}
	}
}
