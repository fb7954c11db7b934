/*
 * Drives the detailed rummy hand-history window: it fills a RummyHandHistoryBean, opens
 * DetailedHandHistoryForRummyForm on it, and answers the bean's LoadHands and SelectHand delegates
 * with asynchronous server calls. Loading runs in two stages. GET_RUMMY_HANDS_HISTORY fetches one
 * page of hand names into the hands dictionary, and GET_RUMMY_HANDS_HISTORY_AND_WINNERS then
 * merges winners into them before OnHandsLoad is raised. Each selected hand's details are fetched
 * once and cached by hand id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class DetailedHandHistoryForRummyActionLogic
	{
		protected readonly RummyHandHistoryBean bean;
		protected readonly IServer server;
		protected BLBaseGUID tableId;
		protected readonly BLBaseGUID gameSessionId;
		protected IDictionary<BLBaseGUID, BLHandName> hands;
		protected const int RECORDS_COUNT_PER_PAGE = 100;

		public DetailedHandHistoryForRummyActionLogic(BLRummyHand hand, IServer server) : this(server)
		{
			tableId = new BLBaseGUID(hand.TableId);
			bean.SelectedHandId = new BLBaseGUID(hand.Guid);
			bean.TableName = hand.Name;
		}

		public DetailedHandHistoryForRummyActionLogic(ClubGames.Rummy.History.TablesHistory.BLPlayerRummyTable rummyTable) : this(rummyTable.Server)
		{
			tableId = new BLBaseGUID(rummyTable.TableId);
			gameSessionId = new BLBaseGUID(rummyTable.Guid);
			bean.TableName = rummyTable.Name;
		}

		protected DetailedHandHistoryForRummyActionLogic(BLBaseGUID tableId, string tableName, IServer server) : this(server)
		{
			this.tableId = tableId;
			bean.TableName = tableName;
		}

		/// <summary>
		/// Details cache keyed by hand id. Entries are only ever added, never removed.
		/// </summary>
		private readonly IDictionary<BLBaseGUID, BLRummyHandDetails> handDetailsesStorage = new Dictionary<BLBaseGUID, BLRummyHandDetails>();

		public DetailedHandHistoryForRummyActionLogic(IServer server)
		{
			this.server = server;
			// The bean's SelectHand and LoadHands delegates are bound to this object's methods, so
			// an override of LoadHands changes what the bean calls.
			bean = new RummyHandHistoryBean
			{
				SelectHand = SelectHand,
				LoadHands = LoadHands,
				Pager = new Utils.Pager(RECORDS_COUNT_PER_PAGE)
			};
		}

		/// <summary>
		/// The constructor chain runs the server constructor first, then sets the table id and
		/// name, then fills bean.Hands, and finally sets gameSessionId.
		/// </summary>
		public DetailedHandHistoryForRummyActionLogic(BLPlayerRummyHand selectedHand, IReadOnlyList<BLPlayerRummyHand> hands) : this(selectedHand.GameSessionId, selectedHand, hands, selectedHand.Server)
		{
		}

		private DetailedHandHistoryForRummyActionLogic(BLBaseGUID gameSessionId, BLPlayerRummyHand selectedHand, IReadOnlyList<BLPlayerRummyHand> hands, IServer server) : this(selectedHand, hands, server)
		{
			this.gameSessionId = gameSessionId;
		}

		private DetailedHandHistoryForRummyActionLogic(BLPlayerRummyHand selectedHand, IReadOnlyList<BLPlayerRummyHand> hands, IServer server) : this(selectedHand.TableId, selectedHand.Name, server)
		{
			bean.Hands = new Dictionary<BLBaseGUID, BLPlayerRummyHand>();
			var selectedHandId = new BLBaseGUID(selectedHand.Guid);
			foreach (BLPlayerRummyHand hand in hands)
			{
				// A new BLPlayerRummyHand is built from each given hand and keyed by its Guid, and
				// Add throws if a Guid appears twice. The entry whose Guid equals the selected
				// hand's becomes bean.SelectedHand.
				var handCopy = new BLPlayerRummyHand(hand);
				bean.Hands.Add(handCopy.Guid, handCopy);
				if (hand.Guid.Equals(selectedHandId))
				{
					bean.SelectedHand = handCopy;
				}
			}
			bean.HandsLoadedFromReport = true;
		}

		public void ViewFoundHands(ICollection<BLHandName> hands, long handNumber)
		{
			// hands must not be empty, because First throws otherwise. The table id and name come
			// from the first entry, and ToDictionary throws if two entries share an Id.
			tableId = hands.First().TableId;
			this.hands = hands.ToDictionary(hand => hand.Id);
			bean.TableName = hands.First().TableName;
			// If no hand has the given number, SelectedHandId becomes null.
			bean.SelectedHandId = hands.FirstOrDefault(hand => hand.Number == handNumber)?.Id;

			// The hands are already known here, so only the winners stage runs.
			Show();
			LoadWinners();
		}

		public void Call()
		{
			Show();
			// Show resets PageNumber to 1 before LoadHands reads it.
			LoadHands();
		}

		private void Show()
		{
			var sessionData = SessionDataCache.Instance[server];
			bean.FormatProvider = sessionData.ServerFormatProvider;
			bean.SummableValueFormatProvider = new Common.SummableValue.SummableValueFormatProvider(sessionData.ServerFormatProvider, sessionData.Constants.WalletPocket);
			bean.CaptchaResults = sessionData.Constants.CaptchaResults;
			bean.MoneyComparer = new Common.MoneyComparer(sessionData);
			bean.PageNumber = 1;
			new DetailedHandHistoryForRummyForm(bean).Show();
		}

		protected virtual void LoadHands()
		{
			int pageNumber = bean.PageNumber;
			// FirstRecord counts from 1. For page 3 it is 100 * 2 + 1 = 201, and at most 100
			// records are requested.
			BLRummyHandFilter filter =
			new BLRummyHandFilter(server)
			{
				GameSessionId = gameSessionId,
				TableId = tableId,
				FirstRecord = RECORDS_COUNT_PER_PAGE * (pageNumber - 1) + 1,
				MaxCountRecord = RECORDS_COUNT_PER_PAGE
			};
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY, server, new object[] { filter.GetTransport() }, typeof (BLHandName), LoadHandsCompleted);
		}

		protected void LoadHandsCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded && eventArgs.Objects != null && eventArgs.Objects.Count != 0)
			{
				// The page count rounds up, so 250 records give ceil(2.5) = 3 pages.
				bean.PagesCount = (int)Math.Ceiling(eventArgs.TotalRecords / (double)RECORDS_COUNT_PER_PAGE);

				// The dictionary is replaced on each successful page load, and a duplicate Id
				// within one page makes Add throw.
				hands = new Dictionary<BLBaseGUID, BLHandName>();
				foreach (BLHandName handName in eventArgs.Objects)
				{
					hands.Add(handName.Id, handName);
				}
				if (bean.SelectedHandId == null)
				{
					// When no hand is chosen yet, the first element from GetFirstElement becomes
					// the selection.
					bean.SelectedHandId = hands.GetFirstElement().Key;
				}
				LoadWinners();
			}
			else if (bean.OnHandsLoad != null)
			{
				// On a failed call or an empty page, OnHandsLoad receives a null list and the
				// winners stage is not started.
				bean.OnHandsLoad(eventArgs.IsLoaded, null);
			}
		}

		protected virtual void LoadWinners()
		{
			var args = new BLRummyHandWinnersArgs(tableId, hands.Keys);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY_AND_WINNERS, server, new object[] { args.CreateTransport() }, typeof(BLHandName), LoadHandsHistoryAndWinnersCompleted);
		}

		protected void LoadHandsHistoryAndWinnersCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded && eventArgs.Objects != null && eventArgs.Objects.Count != 0)
			{
				foreach (BLHandName handName in eventArgs.Objects)
				{
					BLBaseGUID id = handName.Id;
					// Winners for ids that are not on the current page are ignored.
					if (hands.ContainsKey(id))
					{
						hands[id].Winners = handName.Winners;
					}
				}
			}
			// This is raised even when the winners call fails, so the hand list is still delivered
			// without winners merged in.
			if (bean.OnHandsLoad != null)
				bean.OnHandsLoad(eventArgs.IsLoaded, hands.Values);
		}

		private void SelectHand()
		{
			BLBaseGUID handId = bean.SelectedHandId;
			if (handId != null && handDetailsesStorage.ContainsKey(handId))
			{
				if (bean.OnLoadDetailedHandsHistory != null)
					bean.OnLoadDetailedHandsHistory(true, handDetailsesStorage[handId]);
			}
			else
			{
				LoadHandDetailes(handId);
			}
		}

		private void LoadHandDetailes(BLBaseGUID handId)
		{
			// The lambda carries handId through to the completion handler.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY_DETAILS, server, new object[] { tableId, handId }, typeof(BLRummyHandDetails), (sender, eventArgs) => LoadHandDetailsCompelted(sender, eventArgs, handId));
		}

		private void LoadHandDetailsCompelted(object sender, AsyncCallEventArgs eventArgs, BLBaseGUID handId)
		{
			BLRummyHandDetails details = null;
			// A failed call leaves details null and shows no message here. A loaded but empty
			// result shows ERR_LOAD_DETAILED_HAND_HISTORY.
			if (eventArgs.IsLoaded)
			{
				if (eventArgs.Objects == null || eventArgs.Objects.Count == 0)
				{
					MessageHelper.ShowErrorMessage(Resources.ERR_LOAD_DETAILED_HAND_HISTORY);
				}
				else
				{
					details = eventArgs.Objects.GetFirstElement<BLRummyHandDetails>();
					// Cached under the id that was requested, even if the selection changed while
					// loading.
					if (!handDetailsesStorage.ContainsKey(handId))
					{
						handDetailsesStorage.Add(handId, details);
					}
				}
			}
			// The callback fires in every case, with null details whenever nothing was loaded.
			if (bean.OnLoadDetailedHandsHistory != null)
				bean.OnLoadDetailedHandsHistory(eventArgs.IsLoaded, details);
		}
	}
}
