/*
 * Turns a tournament statistics filter from the server into read-only pairs: the tournament name,
 * the settings name and the series name, in that fixed order. Any of them may be null, and the
 * formatter of this filter picks the first one present.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
	/// <summary>
	/// Read-only summary of the tournament, settings or series a statistics report was made for.
	/// </summary>
	internal class BLTournamentStatisticsFilterView : BLBaseReportFilterView
	{
		public BLTournamentStatisticsFilterView(TTournamentStatisticsFilterView transport, IServer server) : base(transport, server)
		{
			Tournament = transport.tournamentName;
			TournamentSettings = transport.tournamentSettingsName;
			TournamentSeries = transport.tournamentSeriesName;
		}

		public string Tournament { get; }

		public string TournamentSettings { get; }

		public string TournamentSeries { get; }

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				return new List<(string, object)>
				{
					("Tournament", Tournament),
					("Tournament settings", TournamentSettings),
					("Satellite series", TournamentSeries)
				};
			}
		}
	}
}
