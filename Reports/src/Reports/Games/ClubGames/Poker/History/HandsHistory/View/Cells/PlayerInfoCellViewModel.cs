/*
 * Derives a player's display flags for one hand from the cell and the server constants. These
 * cover the nickname and explore command, winner, third-party software, captcha and ban state,
 * kick, disconnection protection, sit-out, bounty, knockout and bust markers. The same captcha,
 * ban, software and disconnect data also feed the tooltip view model built at the end.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using DevExpress.Mvvm;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class PlayerInfoCellViewModel : CellViewModel
	{
		public PlayerInfoCellViewModel(BLPlayerInfoCell cell, BLCaptchaResults captchaResults, BLBanTypes banTypes, BLBanStatuses banStatuses) : base(cell)
		{
			// A known gamer supplies the nickname and enables exploring. Otherwise the cell's own
			// nickname is used, ExploreCommand stays null and IsExplorable stays false.
			if (cell.Gamer is { } gamer)
			{
				Nickname = gamer.Nickname;
				ExploreCommand = new DelegateCommand(() => OpenExplorerService.ExploreGamer(gamer));
				IsExplorable = true;
			}
			else
			{
				Nickname = cell.Nickname;
			}

			Winner = cell.Winner;

			// True when the cell lists at least one third-party software entry.
			ThirdPartySoft = cell.ThirdPartySoft.Any();

			var lastCaptcha = cell.LastCaptcha;

			// Each constant is compared with the last captcha's status. With no captcha the status
			// is null, so both flags stay false.
			CaptchaPassed = captchaResults.Passed.Equals(lastCaptcha?.Status);
			CaptchaFailed = captchaResults.Failed.Equals(lastCaptcha?.Status);

			var lastSetBan = cell.LastSetBan;

			if (lastSetBan != null)
			{
				// The ban type is checked first, and only a non-kick ban is classified by status:
				// active sets BannedActive, and any other status sets BannedExpired. As a result,
				// exactly one of the three flags is set when a ban exists, and none when it
				// doesn't.
				if (banTypes.KickFromTournament.Equals(lastSetBan.Type))
				{
					Kicked = true;
				}
				else if (banStatuses.Active.Equals(lastSetBan.Status))
				{
					BannedActive = true;
				}
				else
				{
					BannedExpired = true;
				}
			}

			Disconnect = cell.DisconnectionProtected;

			SitOut = cell.SitOut;
			// Sit-out is shown only when no stronger marker is present. For example, SitOut true
			// with CaptchaFailed true gives ShowSitOut false.
			ShowSitOut = SitOut && !Kicked && !BannedActive && !BannedExpired && !CaptchaFailed;
			BountyJpWin = cell.BountyJpWin;
			KoWin = cell.KoWin;
			Busted = cell.Busted;
			Tooltip = new PlayerTooltipViewModel(lastCaptcha, lastSetBan, cell.ThirdPartySoft, Disconnect, captchaResults, banTypes, banStatuses);
		}

		public bool IsExplorable { get; }

		public string Nickname { get; }

		public bool Winner { get; }

		public bool ThirdPartySoft { get; }

		public bool CaptchaPassed { get; }

		public bool CaptchaFailed { get; }

		public bool BannedActive { get; }

		public bool BannedExpired { get; }

		public bool Kicked { get; }

		public bool Disconnect { get; }

		public bool SitOut { get; }

		public bool ShowSitOut { get; }

		public bool BountyJpWin { get; }

		public bool KoWin { get; }

		public bool Busted { get; }

		public PlayerTooltipViewModel Tooltip { get; }

		public ICommand ExploreCommand { get; }
	}
}
