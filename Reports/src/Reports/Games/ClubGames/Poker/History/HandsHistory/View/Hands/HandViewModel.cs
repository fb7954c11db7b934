/*
 * The row view model for the hands list, built from a Chinese poker hand, a poker hand, or a match
 * row given as a hand plus a match number. The first two go through the private constructor, which
 * derives the identity, warning flags and tooltip shared by both. Each public constructor then
 * adds its own fields. The match-row constructor sets only the identity and IsMatch, leaving the
 * flags false and Tooltip null.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Hands
{
	internal class HandViewModel : BaseViewModel
	{
		/// <summary>
		/// Chinese poker hands never count as jackpot and take their disconnected players from the
		/// hand. MatchId is built from the match number with 0 as the first part.
		/// </summary>
		public HandViewModel(ChinesePokerHand hand, SessionContext sessionContext) : this(hand, false, hand.DisconnectedPlayers, sessionContext)
		{
			MatchNumber = hand.MatchNumber;
			MatchId = new BLBaseGUID(0, hand.MatchNumber);
		}

		/// <summary>
		/// A match row's Id comes from the match number, not from the hand's Id, and no tooltip or
		/// warning flags are derived.
		/// </summary>
		public HandViewModel(HistoryHand hand, long matchNumber)
		{
			Hand = hand;
			Id = new BLBaseGUID(0, matchNumber);
			MatchNumber = matchNumber;
			IsMatch = true;
		}

		/// <summary>
		/// Poker hands take the jackpot flag from JackpotPaid. They pass no disconnect list, so
		/// Disconnect is always false for them.
		/// </summary>
		public HandViewModel(PokerHand hand, SessionContext sessionContext) : this(hand, hand.JackpotPaid, null, sessionContext)
		{
			Pot = hand.Pot;
			HasHouseAiCRevenue = hand.HouseAiCRevenue.HasValue;
			FormatProvider = sessionContext.SessionData.ServerFormatProvider;
		}

		private HandViewModel(HistoryHand hand, bool jackpot, IReadOnlyList<string> disconnectedPlayers, SessionContext sessionContext)
		{
			Hand = hand;
			Id = hand.Id;
			HandNumber = hand.Number;
			ThirdPartySoft = hand.PlayerThirdPartySofts.Any();

			Jackpot = jackpot;
			BountyJackpot = hand.BountyJackpotWin;

			// A null captcha list makes the lifted comparison false, as does an empty one.
			Captcha = hand.Captchas?.Count > 0;

			var bans = hand.Bans;
			var constants = sessionContext.SessionData.Constants;
			// Bans are split by type: a kick-from-tournament ban sets Kicked, and any other ban
			// sets Banned. A list holding both kinds sets both flags, and a null list sets
			// neither.
			Banned = bans != null && bans.Any(ban => !constants.BanTypes.KickFromTournament.Equals(ban.Type));
			Kicked = bans != null && bans.Any(ban => constants.BanTypes.KickFromTournament.Equals(ban.Type));

			Disconnect = disconnectedPlayers?.Count > 0;

			Tooltip = new PlayerTooltipViewModel(jackpot, BountyJackpot, hand.PlayerThirdPartySofts, hand.Captchas, bans, disconnectedPlayers,
				constants.CaptchaResults, constants.BanTypes, constants.BanStatuses);

			Winners = hand.Winners;
		}

		public Money? Pot { get; }

		public IFormatProvider FormatProvider { get; }

		public BLBaseGUID MatchId { get; }

		public bool IsMatch { get; }
		
		public long? MatchNumber { get; }

		public long HandNumber { get; }
		
		public string Winners { get; }
		
		/// <summary>
		/// The only settable property, so it can be assigned after construction.
		/// </summary>
		public bool Even { get; set; }

		public HistoryHand Hand { get; }

		public BLBaseGUID Id { get; }

		public bool ThirdPartySoft { get; }

		public bool Jackpot { get; }

		public bool BountyJackpot { get; }

		public bool SomeJackpot => Jackpot || BountyJackpot;

		public bool Captcha { get; }

		public bool Banned { get; }

		public bool Kicked { get; }

		public bool Disconnect { get; }

		public bool HasHouseAiCRevenue { get; }

		public PlayerTooltipViewModel Tooltip { get; }
	}
}
