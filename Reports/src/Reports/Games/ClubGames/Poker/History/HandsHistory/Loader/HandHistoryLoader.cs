using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	/// <summary>
	/// Fetches the hands a hand history window shows and the details of one hand. The base loader
	/// has no source of its own: its window is handed the hands to show.
	/// </summary>
	internal class HandHistoryLoader
	{
		public HandHistoryLoader(IServer server)
		{
			Server = server;
		}

		public IServer Server { get; }

		public virtual Task<IReadOnlyList<HistoryHand>> LoadHandsAsync()
		{
			return Task.FromResult<IReadOnlyList<HistoryHand>>(new HistoryHand[0]);
		}

		/// <summary>
		/// The hand as the server tells it: its table of actions, its text and its summary.
		/// </summary>
		public async Task<THandHistoryDetails> LoadDetailsAsync(HistoryHand hand)
		{
			var args = hand.TournamentId == null
				? new BLPokerHandHistoryDetailsArgs(hand.TableId, hand.Number)
				: new BLPokerHandHistoryDetailsArgs(hand.TableId, hand.TournamentId, hand.Number);
			var result = await Call(MethodIdCM.GET_POKER_HAND_HISTORY_DETAILS, args);
			return result.OfType<THandHistoryDetails>().FirstOrDefault();
		}

		/// <summary>
		/// The hands a method answers, one page of them or a bare list.
		/// </summary>
		protected async Task<IReadOnlyList<HistoryHand>> LoadHandsAsync(MethodId method, params object[] parameters)
		{
			var result = await Call(method, parameters);
			var transports = result.SelectMany(item => item is THistoryHandsPage page
				? page.hands ?? new TBaseTransportObject[0]
				: new[] { (TBaseTransportObject)item });
			return transports.Select(transport => HistoryHand.Create(transport, Server)).ToList();
		}

		private async Task<IReadOnlyList<object>> Call(MethodId method, params object[] parameters)
		{
			var args = await SimplifiedServiceCall.CallAsync(method, Server, parameters, null);
			if (!args.IsLoaded)
			{
				throw args.Error ?? new LogicException(string.Join("; ", args.LogicErrors.Select(error => error.ToString())));
			}

			return args.Objects;
		}
	}
}
