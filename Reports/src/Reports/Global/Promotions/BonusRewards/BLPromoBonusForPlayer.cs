/*
 * Bonus-reward row for player-centered views: it reuses the BLPromoBonus construction and swaps
 * the Player link and Short ID for a plain PlayerName string.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	[ClassVersion("1.4")]
	internal class BLPromoBonusForPlayer : BLPromoBonus
	{
		protected BLPromoBonusForPlayer(TPromoBonus transport, IServer server)
			: base(transport, server)
		{
			// PlayerName is the link's text when a player link exists, and an empty string
			// otherwise.
			PlayerName = PlayerLogin != null ? PlayerLogin.ToString() : string.Empty;
		}

		protected BLPromoBonusForPlayer()
		{
		}

		[CommonCategory, DisplayText("Player")]
		public string PlayerName { get; }

		/// <summary>
		/// Same order as the base list, except that PlayerName takes the place of ShortId and
		/// PlayerLogin.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
				{
					nameof(Face),
					nameof(BonusIdString),
					nameof(PlayerName),
					nameof(Affiliate),
					nameof(CreationDate),
					nameof(LastChangeDate),
					nameof(PromoUsage),
					nameof(BonusType),
					nameof(Reward),
					nameof(LockedBonusSettings),
					nameof(ReleaseStats),
					nameof(ExpirationDate),
					nameof(Status),
					nameof(Comment)
				};
		}
	}
}
