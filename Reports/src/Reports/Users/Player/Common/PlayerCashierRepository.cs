/*
 * Wraps the player cashier service calls in one repository whose methods all follow the same path.
 * Each method packs its arguments into an object array and passes it to
 * SimplifiedServiceCall.AsyncCallTask with a MethodIdCM id and the server, returning that call's
 * Task<AsyncCallEventArgs>. A type or list of types goes with each call, except the comp points
 * and tournament money calls, which pass a null Type. Beyond the server, the class keeps no state,
 * so calls may be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using BLPlayerBalance = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.BLPlayerBalance;
using BLUserWallets = Com.Torsatra.ServiceManager.Reports.Common.BLUserWallets;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
	class PlayerCashierRepository : BaseRepository
	{
		/// <summary>
		/// The server is handed to BaseRepository; every call below sends through the inherited
		/// server.
		/// </summary>
		public PlayerCashierRepository(IServer server)
			: base(server)
		{
		}

		public Task<AsyncCallEventArgs> GetPlayerVisibleExternalWallets(BLBaseGUID userId)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS,
				server, new object[] { userId }, typeof(BLUserWallets));
		}

		public Task<AsyncCallEventArgs> GetPlayerVisibleGeneralWallets(BLBaseGUID userId)
		{
			return SimplifiedServiceCall.AsyncCallTask(
					MethodIdCM.GET_PLAYER_VISIBLE_GENERAL_WALLETS,
					server, new object[] { userId }, typeof(BLUserWallets));
		}

		/// <summary>
		/// The wallet id is sent as it is, while the user id list is first converted with
		/// TLConverter.PrepareGuidArray. BLPlayerBalance here is the Cashouts type chosen by the
		/// alias at the top of the file.
		/// </summary>
		public Task<AsyncCallEventArgs> LoadUserBalance(BLBaseGUID walletId,
			IReadOnlyList<BLBaseGUID> userIds)
		{
			return SimplifiedServiceCall.AsyncCallTask(
					MethodIdCM.GET_PLAYERS_BALANCES, server,
					new object[] { walletId, TLConverter.PrepareGuidArray(userIds) },
					typeof(BLPlayerBalance));
		}

		/// <summary>
		/// BLSetPlayerCashAdjustmentArgs takes amount, comment and then the player ids, unlike this
		/// method's parameters and unlike SetTokensAdjustmentArgs below. Keep that order if either
		/// side changes.
		/// </summary>
		public Task<AsyncCallEventArgs> SetCashAdjustment(Money amount, IReadOnlyList<BLBaseGUID> playerIds, string comment)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_PLAYER_CASH_ADJUSTMENT, server,
				new object[] { new BLSetPlayerCashAdjustmentArgs(amount, comment, playerIds).CreateTransport() },
				new[]
				{
					typeof(BLAccBalanceAdjustment),
					typeof(BLPlayerCashAdjustment),
					typeof(BLPlayerSummaryInfo),
					typeof(BLPlayerSummaryInfoForPlayer),
				});
		}

		/// <summary>
		/// Uses the same four types as SetCashAdjustment; only the method id and the argument class
		/// differ.
		/// </summary>
		public Task<AsyncCallEventArgs> SetTokensAdjustment(Money amount, IReadOnlyList<BLBaseGUID> playerIds,
			string comment)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOKENS_ADJUSTMENT, server,
				new object[]
				{
					new SetTokensAdjustmentArgs(amount, playerIds, comment).CreateTransport(),
				},
				new[]
				{
					typeof(BLAccBalanceAdjustment),
					typeof(BLPlayerCashAdjustment),
					typeof(BLPlayerSummaryInfo),
					typeof(BLPlayerSummaryInfoForPlayer),
				});
		}

		/// <summary>
		/// The caller builds the args object. The type list has the bonus adjustment types where
		/// the cash and token calls have the balance and cash adjustment types.
		/// </summary>
		public Task<AsyncCallEventArgs> SetBonusAdjustment(BLSetPlayerBonusAdjustmentArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAYER_BONUS_ADJUSTMENT, server,
				new object[] { args.CreateTransport() },
				new List<Type>
				{
					typeof(BLAccBonusAdjustments),
					typeof(BLPlayerBonusAdjustment),
					typeof(BLPlayerSummaryInfo),
					typeof(BLPlayerSummaryInfoForPlayer),
				});
		}

		/// <summary>
		/// The service reads these four values by position: converted user ids, wallet type, money
		/// converted with TLConverter.PrepareMoney, then comment.
		/// </summary>
		public Task<AsyncCallEventArgs> ResetWallets(IReadOnlyList<BLBaseGUID> userIds,
			BLBaseGUID walletType, Money amount, string comment)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.RESET_PLAYER_WALLETS,
				server, new object[]
				{
					TLConverter.PrepareGuidArray(userIds), walletType,
					TLConverter.PrepareMoney(amount), comment
				}, typeof(BLPlayerWallet));
		}

		/// <summary>
		/// Passes a null Type, so no type is named for this call.
		/// </summary>
		public Task<AsyncCallEventArgs> SetCompPointsAdjustment(BLSetPlayerCompPointsAdjustmentArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.SET_COMP_POINTS_ADJUSTMENT, server, new object[] { args.CreateTransport() },
				(Type)null);
		}

		/// <summary>
		/// Like SetCompPointsAdjustment, this call names no type.
		/// </summary>
		public Task<AsyncCallEventArgs> SetTournamentMoneyAdjustment(BLSetPlayerTournamentMoneyAdjustmentArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.ADJUST_TOURNAMENT_MONEY, server, new object[] { args.CreateTransport() },
				(Type)null);
		}
	}
}
