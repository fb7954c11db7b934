/*
 * A report row for a player referred by a webmaster. It wraps a transport record, and the base
 * class handles the shared revenue data. The constructor resolves the referred player once. The
 * display properties read that player or the campaign held by the base class.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	[ClassVersion("1.11")]
	internal class BLRevenueFromPlayers : BLWebmasterRevenueBase, INewContextObject
	{
		private readonly BLPlayer referredPlayer;

		[CommonCategory]
		[DisplayText("Campaign type")]
		public TypesSelector Program => campaign.CampaignType;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public PlayerExplorerLink PlayerAccount => new PlayerExplorerLink(referredPlayer);

		[CommonCategory]
		[DisplayText("Nickname")]
		public string NickName
		{
			get
			{
				// A row built without a resolved player shows an empty nickname instead of
				// failing.
				if (!(referredPlayer == null))
				{
					return referredPlayer.NickName;
				}
				return string.Empty;
			}
		}

		[DescriptionText("Player proceeds")]
		[CommonCategory]
		[DisplayText("Proceeds")]
		public Money? Proceeds => ReferredRevenue;

		[DescriptionText("Player registration date")]
		[CommonCategory]
		[DisplayText("Registration date")]
		public DateTime RegDate => base.RegDate;

		public Com.Torsatra.ServiceManager.BizLogic.BLGUID PlayerGUID => referredPlayer.Guid;

		public Com.Torsatra.ServiceManager.BizLogic.BLGUID ContextId
		{
			get
			{
				// Returns null when there is no campaign or the campaign has no webmaster, so the
				// row gives no context id.
				if (campaign == null)
				{
					return null;
				}
				if (campaign.Webmaster == null)
				{
					return null;
				}
				return campaign.Webmaster.Guid;
			}
		}

		/// <summary>
		/// Names the PlayerAccount property, so the player link is the explorer this row opens by
		/// default.
		/// </summary>
		public override string DefaultExplorer => "PlayerAccount";

		protected BLRevenueFromPlayers(TRevenueFromPlayers info, IServer server)
			: base(info, server)
		{
			referredPlayer = TLConverter.GetPlayer(info.referredPlayer, server);
		}

		protected BLRevenueFromPlayers()
		{
		}

		public override string GetCaption()
		{
			return campaign.GetCaption();
		}

		public override string[] GetOrderProperties()
		{
			// Eleven property names in display order; the player columns Proceeds, PlayerAccount,
			// NickName and RegDate come right after Revenue.
			return new string[11]
			{
				"WebmasterAccount", "Status", "Revenue", "Proceeds", "PlayerAccount", "NickName", "RegDate", "RefDate", "CampaignName", "Program",
				"Initiator"
			};
		}
	}
}
