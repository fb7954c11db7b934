using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Summary;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	/// <summary>
	/// The poker hand history window: the list of hands, and the summary and text of the selected
	/// one, fetched from the server when it is selected.
	/// </summary>
	internal class DetailedHandHistoryViewModel : BaseViewModel
	{
		private readonly HandHistoryLoader loader;
		private readonly SessionContext sessionContext;
		private readonly OpenSettingService openSettingService;
		private readonly OpenExplorerService openExplorerService;
		private HandViewModel selectedHand;
		private SummaryViewModel summary;
		private string detailsText;
		private IReadOnlyList<IReadOnlyList<CellViewModel>> header = new IReadOnlyList<CellViewModel>[0];
		private IReadOnlyList<IReadOnlyList<CellViewModel>> rows = new IReadOnlyList<CellViewModel>[0];
		private string error;

		public DetailedHandHistoryViewModel(ViewMode mode, HandHistoryLoader loader, SessionContext sessionContext,
			OpenSettingService openSettingService, BaseDetailedHandsHistoryBean bean, OpenExplorerService openExplorerService)
		{
			Mode = mode;
			Bean = bean;
			this.loader = loader;
			this.sessionContext = sessionContext;
			this.openSettingService = openSettingService;
			this.openExplorerService = openExplorerService;
		}

		public ViewMode Mode { get; }

		public BaseDetailedHandsHistoryBean Bean { get; }

		public string Title => Bean.IsOpponentsHistory
			? $"Hands of {Bean.HeroNickname} and {Bean.OpponentNickname}"
			: "Detailed hand history";

		public ObservableCollection<HandViewModel> Hands { get; } = new ObservableCollection<HandViewModel>();

		public HandViewModel SelectedHand
		{
			get => selectedHand;
			set
			{
				if (SetPropertyValue(ref selectedHand, value))
				{
					DetailsLoading = LoadDetailsAsync(value);
				}
			}
		}

		/// <summary>
		/// The fetch of the selected hand's details, done when it ends.
		/// </summary>
		public Task DetailsLoading { get; private set; } = Task.CompletedTask;

		public SummaryViewModel Summary
		{
			get => summary;
			private set => SetPropertyValue(ref summary, value);
		}

		public string DetailsText
		{
			get => detailsText;
			private set => SetPropertyValue(ref detailsText, value);
		}

		/// <summary>
		/// The selected hand's table of actions: its header rows and its rows of cells.
		/// </summary>
		public IReadOnlyList<IReadOnlyList<CellViewModel>> Header
		{
			get => header;
			private set => SetPropertyValue(ref header, value);
		}

		public IReadOnlyList<IReadOnlyList<CellViewModel>> Rows
		{
			get => rows;
			private set => SetPropertyValue(ref rows, value);
		}

		/// <summary>
		/// What went wrong with the last fetch; null when it went well.
		/// </summary>
		public string Error
		{
			get => error;
			private set => SetPropertyValue(ref error, value);
		}

		/// <summary>
		/// Fetches the hands of the window's source and selects the first.
		/// </summary>
		public async Task LoadAsync()
		{
			try
			{
				var hands = await loader.LoadHandsAsync();
				SetHands(hands, hands.FirstOrDefault()?.Number ?? 0);
			}
			catch (Exception e)
			{
				Error = e.Message;
			}
		}

		/// <summary>
		/// Shows these hands, the poker ones, and selects the one with this number (the first when
		/// none has it).
		/// </summary>
		public void SetHands(IReadOnlyList<HistoryHand> hands, long handNumber)
		{
			Hands.Clear();
			bool even = false;
			foreach (var hand in hands)
			{
				HandViewModel row = hand is PokerHand pokerHand ? new HandViewModel(pokerHand, sessionContext)
					: hand is ChinesePokerHand chinesePokerHand ? new HandViewModel(chinesePokerHand, sessionContext)
					: null;
				if (row != null)
				{
					row.Even = even;
					even = !even;
					Hands.Add(row);
				}
			}

			SelectedHand = Hands.FirstOrDefault(row => row.HandNumber == handNumber) ?? Hands.FirstOrDefault();
		}

		private async Task LoadDetailsAsync(HandViewModel row)
		{
			Summary = null;
			DetailsText = null;
			Header = new IReadOnlyList<CellViewModel>[0];
			Rows = new IReadOnlyList<CellViewModel>[0];
			if (row == null)
			{
				return;
			}

			Summary = row.Hand is PokerHand pokerHand
				? new PokerSummaryViewModel(pokerHand, sessionContext, openSettingService, openExplorerService)
				: (SummaryViewModel)new ChinesePokerSummaryViewModel((ChinesePokerHand)row.Hand, row.IsMatch, sessionContext, openSettingService, openExplorerService);
			try
			{
				var details = await loader.LoadDetailsAsync(row.Hand);
				if (row == SelectedHand)
				{
					DetailsText = details?.detailsText;
					if (details != null)
					{
						ShowTables(row.Hand, details);
					}

					Error = details == null ? "The server holds no details of hand #" + row.HandNumber + "." : null;
				}
			}
			catch (Exception e)
			{
				Error = e.Message;
			}
		}

		/// <summary>
		/// Amounts of a cash hand are in its game's wallet, and in big blinds of its high stake.
		/// </summary>
		private void ShowTables(HistoryHand hand, TransportLayer.THandHistoryDetails details)
		{
			var factory = new CellViewModelFactory(sessionContext)
			{
				Blind = (hand as PokerHand)?.Stake?.To ?? 0,
				WalletId = hand.Game.Wallet,
				IsTournament = hand.TournamentId != null
			};
			var table = new BLTable(details.details, loader.Server);
			Header = table.Header.Select(cells => (IReadOnlyList<CellViewModel>)cells.Select(factory.Create).ToList()).ToList();
			Rows = table.Rows.Concat(table.Footer).Select(cells => (IReadOnlyList<CellViewModel>)cells.Select(factory.Create).ToList()).ToList();
			if (Summary != null)
			{
				Summary.Summary = new BLTable(details.summary, loader.Server).ToDataTable();
			}
		}
	}
}
