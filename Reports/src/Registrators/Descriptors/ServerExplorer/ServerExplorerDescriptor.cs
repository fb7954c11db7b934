/*
 * Defines the root of the server explorer: its identity strings, the folders under it and the
 * actions offered on the server node itself. ReportTree lists one folder object per area, each
 * from its own sub-namespace. ActionTree pulls creation and maintenance actions from the many
 * report namespaces imported above, so a new server action needs both an entry there and, where
 * needed, its using directive. Its entries are grouped by area: rummy, then poker tournaments and
 * tables, casino settings, shop, awards, requested reports and prepaid cards, ending with a new
 * player. ActionTree is typed IReadOnlyList here, while the report descriptors use IList. Both
 * lists are rebuilt on every read, so each caller gets fresh instances.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer
{
	/// <summary>
	/// Root of the server explorer, the main window's tree: one folder for each folder beside this
	/// file whose reports are in the build, in the order shown.
	/// </summary>
	public class ServerExplorerDescriptor : ExplorerDescriptor
	{
		/// <summary>
		/// Id, Name and ShortName return constant strings, so every instance of this descriptor
		/// reports the same identity.
		/// </summary>
		public override string Id => "ServerExplorer";
		public override string Name => "Server Explorer";
		/// <summary>
		/// ShortName is a two-letter abbreviation of Name.
		/// </summary>
		public override string ShortName => "SE";

		/// <summary>
		/// The elements are declared nullable because the overridden member requires that type,
		/// though every entry here is a non-null folder. The entries run alphabetically by folder
		/// name, so a new folder belongs at its alphabetical place.
		/// </summary>
		public override ICollection<ITreeConfigReportItem?> ReportTree =>
			new ITreeConfigReportItem[]
			{
				new Affiliates.AffiliatesFolder(),
				new Agents.AgentsFolder(),
				new Bots.BotsFolder(),
				new Cashier.CashierFolder(),
				new CasinoGames.CasinoGamesFolder(),
				new PlayerAwards.PlayerAwardsFolder(),
				new Players.PlayersFolder(),
				new PokerGames.PokerGamesFolder(),
				new Promotions.PromotionsFolder(),
				new RemoteSystems.RemoteSystemsFolder(),
				new RequestedReports.RequestedReportsFolder(),
				new RummyGames.RummyGamesFolder(),
				new Shop.ShopFolder(),
				new Tools.ToolsFolder(),
			};

		/// <summary>
		/// The actions on the server itself (server tree actions), in the tree's context menu.
		/// </summary>
		public override IReadOnlyList<ITreeConfigActionItem?> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new CreateRummyTableGroup(),
				new CreateRummySitNGoAction(),
				new CreateRummyTournamentAction(),
				new PauseAllTournamentsServerAction(),
				new ManagePlayLimitsTreeAction(),
				new CreateLiveTournamentAction(),
				new CreatePokerTableGroupAction(),
				new CreatePokerBoostPoolAction(),
				new CreateGameMachineAction(),
				new CreateTournamentJackpotAction(),
				new CreateJokerslotSubgameAction(),
				new AddAdvertisementsAction(),
				new CreateProductAction(),
				new CreateMedalAction(),
				new CreateRequestedReportAction(),
				new CreatePrepaidCardsAction(),
				new ImportPrepaidCardsAction(),
				new AssignPrepaidCardsRangeAction(),
				new NewPlayerAction(),
			};
	}
}
