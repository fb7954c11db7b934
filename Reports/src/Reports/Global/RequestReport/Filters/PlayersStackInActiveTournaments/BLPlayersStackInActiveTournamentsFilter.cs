using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments
{
	/// <summary>
	/// Filter of the players' stacks in active tournaments report: the reporting date, the
	/// tournament setting (by name, or by id) and the tournament types.
	/// </summary>
	internal class BLPlayersStackInActiveTournamentsFilter : BLBaseRequestReportFilter
	{
		public BLPlayersStackInActiveTournamentsFilter(IServer server) : base(server)
		{
			TournamentType = TLConverter.GetListSelector("DYID_TOURNEY_TYPE", server);
		}

		[DisplayText("Reporting date")]
		public DateTime? ReportingDate { get; set; }

		[DisplayText("Setting ID")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string SettingsId { get; set; }

		[DisplayText("Setting name")]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string SettingsName { get; set; }

		[DisplayText("Tournament type")]
		public ListSelector TournamentType { get; set; }

		/// <summary>
		/// The setting name is required: none is sent as an empty name.
		/// </summary>
		public override TReportFilter CreateTransport()
		{
			return new TPlayersStackInActiveTournamentsFilter
			{
				reportingDate = ReportingDate,
				settingsId = TLConverter.PrepareGuid(SettingsId),
				settingsName = SettingsName ?? string.Empty,
				tournamentType = TLConverter.PrepareGUIDArray(TournamentType)
			};
		}
	}
}
