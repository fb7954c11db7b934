using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// What the report request form shows and edits: the report types offered, the wizard with a
    /// filter for each, the server's settings the filters depend on, and Save with its outcome.
    /// </summary>
    internal class RequestedReportBean
    {
        /// <summary>
        /// Sends the wizard's selected type and filter to the server.
        /// </summary>
        public Action Save { get; set; }

        /// <summary>
        /// Told whether the request was made.
        /// </summary>
        public Action<bool> OnSave { get; set; }

        public BLRequestedReportTypes RequestedReportTypes { get; set; }

        public BLTopPlayersFilterTypes TopPlayersFilterTypes { get; set; }

        public BLRequestedReportWizard RequestedReportWizard { get; set; }

        /// <summary>
        /// The names of the report types that can be requested, by id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> ReportTypes { get; set; }

        public string CurrencyCode { get; set; }

        public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; set; }

        public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; set; }

        public TournamentStatisticsFilterBean TournamentStatisticsFilterBean { get; set; }

        public bool FinancialActivityEnabled { get; set; }

        public bool ClubGamesEnabled { get; set; }

        public bool TournamentsEnabled { get; set; }

        public bool CasinoGamesEnabled { get; set; }

        public bool RemoteGamesEnabled { get; set; }

        public bool IsMultipleGeneralWallets { get; set; }

        public WebDocPageUrl WebDocPageUrl { get; set; }
    }
}
