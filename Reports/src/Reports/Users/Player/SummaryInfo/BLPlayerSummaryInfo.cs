using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	/// <summary>
	/// The row of the Player Explorer's root report: the player, the status and the chat right.
	/// The row's id is the player's, so the explorer's reports are limited to this player.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLPlayerSummaryInfo : BLReportBase
	{
		protected BLPlayerSummaryInfo()
		{
		}

		protected BLPlayerSummaryInfo(TPlayerSummaryInfo transport, IServer server)
			: base(transport, server)
		{
			Player = TLConverter.GetPlayer(transport.player, server);
			Guid = Guid ?? Player.Guid;
			StatusInfo = new PlayerStatusInfo(Player.Status, Player.ReactivateDate, Player.Trusted, Constants, ServerDictionaries);
			ChatAllowed = transport.chatAllowed;
			PlayerLevelInfo = new BLPlayerLevelInfo(transport.playerLevelInfo ?? new TPlayerLevelInfo());
			Phone = new PhoneWithConfirmation(transport.phone, transport.phoneVerified);
		}

		public BLPlayer Player { get; }

		public PlayerStatus Status => StatusInfo.Status;

		public bool ChatAllowed { get; }

		/// <summary>
		/// The name of the player's comp points level as the server describes it.
		/// </summary>
		public BLPlayerLevelInfo PlayerLevelInfo { get; }

		public PhoneWithConfirmation Phone { get; }

		[CommonCategory]
		[DisplayText("Login")]
		public string Login => Player.Account;

		[CommonCategory]
		[DisplayText("Nickname")]
		public string Nickname => Player.NickName;

		[CommonCategory]
		[DisplayText("Full name")]
		public string FullName => Player.FullName;

		[CommonCategory]
		[DisplayText("Email")]
		public string Email => Player.Email;

		[CommonCategory]
		[DisplayText("Status")]
		public PlayerStatusInfo StatusInfo { get; }

		[CommonCategory]
		[DisplayText("Registration")]
		[DisplayFormatString("G")]
		public DateTime RegDate => Player.RegDate;

		[CommonCategory]
		[DisplayText("Level")]
		public string Level => Player.CompPointsLevel?.Name;

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(Login), nameof(Nickname), nameof(FullName), nameof(Email), nameof(StatusInfo), nameof(RegDate), nameof(Level) };
		}

		public override string GetCaption()
		{
			return Player.GetCaption();
		}
	}
}
