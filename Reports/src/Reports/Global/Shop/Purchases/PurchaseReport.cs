/*
 * Represents one row of the purchases report, built from a transport purchase record. The
 * transport constructor copies the face and date and resolves the player into an explorer link.
 * Product and price become display strings through the converters and their GetDescription
 * helpers, and status becomes text through the purchase status dictionary. All shown values are
 * get-only and are listed in the order GetOrderProperties gives.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases
{
	[ClassVersion("1.0")]
	internal class PurchaseReport : BLReportBase
	{
		#region Construction & Destruction

		public PurchaseReport()
		{
		}

		public PurchaseReport(IServer server) :
			base(server)
		{
		}

		/// <summary>
		/// Every display property is get-only, so all of them must be assigned here. SessionData is
		/// read from the base, and C# runs the base constructor first, so it is available.
		/// </summary>
		public PurchaseReport(TPurchase transport, IServer server) :
			base(transport, server)
		{
			this.Face = transport.face;
			this.Date = transport.date.GetDateTime();

			// The player's transport record is resolved through the server into public user info,
			// and the link wraps that info for the Player column's link button.
			BLPublicUserInfo playerUser = transport.player.GetPublicUserInfo(server);
			this.PlayerLink = new UserExplorerLink(playerUser);

			ProductGeneralProperties productData = transport.productGeneralProperties.Create();
			// This throws a TorsatraException for any product kind other than Clc. It also throws
			// if the session does not have exactly one Clans wallet type, so such a record cannot
			// produce a row.
			this.Product = productData.GetDescription(this.SessionData);

			PriceGeneralProperties priceDatum = transport.priceGeneralProperties.Create();
		
			this.Price = priceDatum.GetDescription(this.SessionData);
			// The display text of transport.status comes from the DYID_PURCHASE_STATUS dictionary,
			// the same one that backs the Status selector in the purchase filter.
			this.Status = TLConverter.GetDictionaryValueByKey("DYID_PURCHASE_STATUS", transport.status, server);
		}

		#endregion

		[CommonCategory]
		public string Face { get; }

		[CommonCategory]
		public DateTime Date { get; }

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton]
		public ExplorerLink PlayerLink { get; }

		[CommonCategory]
		public string Product { get; }

		[CommonCategory]
		public string Price { get; }

		[CommonCategory]
		public string Status { get; }

		#region Overridden methods

		public override string GetCaption()
		{
			return "Purchases";
		}

		#endregion

		public override string[] GetOrderProperties()
		{
			// These strings are the names of the properties above and set their column order, so
			// renaming a property means changing it here too.
			return new string[] {"Face", "Date", "PlayerLink", "Product", "Price", "Status"};
		}
	}
}
