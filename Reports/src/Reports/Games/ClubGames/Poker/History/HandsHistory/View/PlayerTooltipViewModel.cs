/*
 * Builds a poker tooltip as an observable list of text lines for the view. The hand constructor
 * gathers lines over all players, and the player constructor covers one seat. Both first run the
 * private constructor that stores the captcha-result, ban-type and ban-status constants.
 * CaptchaLine and BanLine compare captcha and ban values against those constants to choose their
 * wording.
 */
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	/// <summary>
	/// The lines of a hand's or a seated player's tooltip: jackpots, third-party software,
	/// captchas, bans and kicks, disconnection protection. No line means no tooltip.
	/// </summary>
	internal class PlayerTooltipViewModel : BaseViewModel
	{
		/// <summary>
		/// May be null. CaptchaLine then reports every captcha as in progress.
		/// </summary>
		private readonly BLCaptchaResults captchaResults;
		private readonly BLBanTypes banTypes;
		private readonly BLBanStatuses banStatuses;

		/// <summary>
		/// The tooltip of a hand, over all of its players.
		/// </summary>
		public PlayerTooltipViewModel(bool jackpot, bool bountyJackpot, IReadOnlyList<PlayerThirdPartySoft> thirdPartySofts,
			IReadOnlyList<BLCaptcha> captchas, IReadOnlyList<BLBanInfo> bans, IReadOnlyList<string> disconnectedPlayers,
			BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses)
			: this(captchaResults, banTypes, banStatuses)
		{
			if (jackpot)
			{
				Items.Add("Jackpot");
			}

			if (bountyJackpot)
			{
				Items.Add("Bounty jackpot");
			}

			// A null list is read as empty, so that section just adds no lines.
			foreach (var soft in thirdPartySofts ?? new PlayerThirdPartySoft[0])
			{
				// Example: nickname P1 with soft names A and B gives "P1: 3rd-party soft A, B".
				Items.Add($"{soft.Nickname}: 3rd-party soft {string.Join(", ", soft.SoftNames)}");
			}

			foreach (var captcha in captchas ?? new BLCaptcha[0])
			{
				Items.Add(CaptchaLine(captcha));
			}

			foreach (var ban in bans ?? new BLBanInfo[0])
			{
				Items.Add(BanLine(ban));
			}

			// The disconnection line comes last and names all players on one line, while captchas
			// and bans get one line each.
			AddDisconnected(disconnectedPlayers);
		}

		/// <summary>
		/// The tooltip of one seated player: the last captcha and ban set on them.
		/// </summary>
		public PlayerTooltipViewModel(BLCaptcha lastCaptcha, BLBanInfo lastSetBan, IReadOnlyCollection<string> thirdPartySoft, bool disconnect,
			BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses)
			: this(captchaResults, banTypes, banStatuses)
		{
			// A null or empty list adds nothing. The line carries no nickname because the tooltip
			// belongs to one player.
			if (thirdPartySoft != null && thirdPartySoft.Count > 0)
			{
				Items.Add("3rd-party soft " + string.Join(", ", thirdPartySoft));
			}

			if (lastCaptcha != null)
			{
				Items.Add(CaptchaLine(lastCaptcha));
			}

			if (lastSetBan != null)
			{
				Items.Add(BanLine(lastSetBan));
			}

			if (disconnect)
			{
				Items.Add("Disconnection protection");
			}
		}

		/// <summary>
		/// Called first by both public constructors, so the constants are in place before
		/// CaptchaLine or BanLine runs.
		/// </summary>
		private PlayerTooltipViewModel(BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses)
		{
			this.captchaResults = captchaResults;
			this.banTypes = banTypes;
			this.banStatuses = banStatuses;
		}

		/// <summary>
		/// The initializer runs before any constructor body, so the list exists when the public
		/// constructors add to it.
		/// </summary>
		public ObservableCollection<string> Items { get; } = new ObservableCollection<string>();

		private void AddDisconnected(IReadOnlyList<string> disconnectedPlayers)
		{
			if (disconnectedPlayers != null && disconnectedPlayers.Count > 0)
			{
				Items.Add("Disconnection protection: " + string.Join(", ", disconnectedPlayers));
			}
		}

		private string CaptchaLine(BLCaptcha captcha)
		{
			// The "== true" test turns a null from "?." into false. With null constants, or a
			// status that matches neither Passed nor Failed, the result is "in progress".
			string result = captchaResults?.Passed.Equals(captcha.Status) == true ? "passed"
				: captchaResults?.Failed.Equals(captcha.Status) == true ? "failed"
				: "in progress";
			return $"{captcha.Nickname}: captcha {result}";
		}

		private string BanLine(BLBanInfo ban)
		{
			// A kick from a tournament is checked first and shown without minutes or state. A null
			// banTypes skips this, so every ban is shown as timed.
			if (banTypes?.KickFromTournament.Equals(ban.Type) == true)
			{
				return $"{ban.Nickname}: kicked";
			}

			// Any status other than Active, or a null banStatuses, reads as expired. Example: 30
			// minutes and Active give "P1: banned for 30 min (active)".
			string state = banStatuses?.Active.Equals(ban.Status) == true ? "active" : "expired";
			return $"{ban.Nickname}: banned for {ban.Minutes} min ({state})";
		}
	}
}
