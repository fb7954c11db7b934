/*
 * Holds the criteria of the winners and losers request report and converts them into a
 * TWinnersLosersListFilter. The constructor builds every range, selector and face filter up front
 * and exposes them through get-only properties, so callers edit these objects in place; only the
 * boolean switches can be assigned. The remote-system choices are read from the session's remote
 * system configuration at construction time. CreateTransport reads the current state of every
 * criterion each time it is called.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using DisplayTextAttribute = Com.Torsatra.ServiceManager.BaseUI.DisplayTextAttribute;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList
{
	class BLWinnersLosersListFilter : BLBaseRequestReportFilter
	{
		/// <summary>
		/// By default all five Show switches are on, and players without any financial activity are
		/// not excluded.
		/// </summary>
		public BLWinnersLosersListFilter(IServer server) : base(server)
		{
			Face = new FaceFilter(server);
			WalletType = new WalletSelector(WalletAttributes.General, server);
			ReportingPeriod = new BLDateTimeRange();
			Win = new BLDecimalRange();
			Bet = new BLDecimalRange();
			Revenue = new BLDecimalRange();
			NetExternalOperations = new BLDecimalRange();
			NumberOfHands = new BLLongRange();
			NumberOfRounds = new BLLongRange();
			NumberOfTournaments = new BLLongRange();
			NumberOfVisits = new BLLongRange();
			ClientTypes = new SessionClientSelector(server);
			// GetRemoteSystems reads SessionData and Constants from the base class; it runs here,
			// after base(server) has completed, so the options are read once, when the filter is
			// constructed.
			RemoteSystems = new MultiSelector<BLBaseGUID, string>(GetRemoteSystems());
			ExcludePlayersWithoutAnyFinancialActivity = false;

			ShowCasinoGames = true;
			ShowClubGames = true;
			ShowExternalFinancialOperations = true;
			ShowRemoteGamesOfSystems = true;
			ShowTournaments = true;
		}

		public FaceFilter Face { get; }

		public BLDateTimeRange ReportingPeriod { get; }

		public BLDecimalRange Win { get; }

		public BLDecimalRange Bet { get; }

		public BLDecimalRange Revenue { get; }

		public WalletSelector WalletType { get; }

		public BLDecimalRange NetExternalOperations { get; }

		public BLLongRange NumberOfHands { get; }

		public BLLongRange NumberOfRounds { get; }

		public BLLongRange NumberOfTournaments { get; }

		public BLLongRange NumberOfVisits { get; }

		public bool ExcludePlayersWithoutAnyFinancialActivity { get; set; }

		public SessionClientSelector ClientTypes { get; }

		public MultiSelector<BLBaseGUID, string> RemoteSystems { get;}

		public bool ShowCasinoGames { get; set; }

		public bool ShowClubGames { get; set; }

		public bool ShowExternalFinancialOperations { get; set; }

		public bool ShowRemoteGamesOfSystems { get; set; }

		public bool ShowTournaments { get; set; }

		/// <summary>
		/// Points this filter at the help page for the start of the winners and losers report.
		/// </summary>
		public override WebDocPage WebDocPage =>
			WebDocPages.DOCS_URL_REQREPORTS_WINNERS_LOSERS_START;

		/// <summary>
		/// Maps remote system IDs to names, skipping systems whose integration type equals
		/// CgSlave3, and then passes the map through CollectionUtils.SortByValues. Without a remote
		/// systems config it returns an empty dictionary, unsorted. Dictionary.Add throws if two
		/// systems share the same ID.
		/// </summary>
		private IReadOnlyDictionary<BLBaseGUID, string> GetRemoteSystems()
		{
			var result = new Dictionary<BLBaseGUID, string>();
			BLRemoteSystemsConfig remoteSystemsConfig = SessionData.RemoteSystemsConfig;
			
			if (remoteSystemsConfig != null)
			{
				BLIntegrationTypes integrationTypes = Constants.IntegrationTypes;

				foreach (BLRemoteSystemItem remoteSystem in remoteSystemsConfig.RemoteSystems)
				{
					if (!remoteSystem.IntegrationType.Equals(integrationTypes.CgSlave3))
					{
						result.Add(remoteSystem.RemoteSystemId, remoteSystem.RemoteSystemName);
					}
				}
				return CollectionUtils.SortByValues(result);
			}

			return result;
		}

		/// <summary>
		/// Each call creates a new transport from the current values. Ranges go through the
		/// matching decimal, long or date converter, selectors go through PrepareGUIDArray, and the
		/// wallet selector contributes only its SelectedWalletId.
		/// </summary>
		public override TReportFilter CreateTransport() =>
			new TWinnersLosersListFilter()
			{
				faces = TLConverter.PrepareNetworkNamesArray(Face),
				remoteSystems = TLConverter.PrepareGUIDArray(RemoteSystems),
				netExternalOperations = TLConverter.PrepareDecimalRange(NetExternalOperations),
				reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod),
				win = TLConverter.PrepareDecimalRange(Win),
				bet = TLConverter.PrepareDecimalRange(Bet),
				revenue = TLConverter.PrepareDecimalRange(Revenue),
				walletType = TLConverter.PrepareGuid(WalletType.SelectedWalletId),
				excludePlayersWithoutAnyFinancialActivity = ExcludePlayersWithoutAnyFinancialActivity,
				numberOfHands = TLConverter.PrepareLongRange(NumberOfHands),
				numberOfRounds = TLConverter.PrepareLongRange(NumberOfRounds),
				numberOfTournaments = TLConverter.PrepareLongRange(NumberOfTournaments),
				numberOfVisits = TLConverter.PrepareLongRange(NumberOfVisits),
				clientTypes = TLConverter.PrepareGUIDArray(ClientTypes),
				showCasinoGames = ShowCasinoGames,
				showClubGames = ShowClubGames,
				showExternalFinancialOperations = ShowExternalFinancialOperations,
				showRemoteGamesOfSystems = ShowRemoteGamesOfSystems,
				showTournaments = ShowTournaments
			};
	}
}
