/*
 * Holds one rummy hand as a read-only report row built from the server's transport object, with a
 * copy constructor for use outside the report. The display attributes give each shown column its
 * caption and format, and GetOrderProperties gives the column order.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// Report row for one rummy hand of a table.
	/// </summary>
	[Serializable]
	internal class BLRummyHand : BLReportBase
	{
		protected BLRummyHand(TRummyHand transport, IServer server) : base(transport, server)
		{
			Number = transport.number;
			Name = transport.name;
			// The table id and the dates pass through the transport converter instead of being
			// read raw.
			TableId = TLConverterBase.GetBaseGUID(transport.tableId);
			StartDate = TLConverterBase.GetDateTime(transport.startDate);
			EndDate = TLConverterBase.GetDateTime(transport.endDate);
			// Without winners the property stays null; winners A and B read "A, B".
			if (transport.winners != null)
				Winners = string.Join(", ", transport.winners.Select(winner => winner.nickname));
		}

		/// <summary>
		/// A copy, so that the detailed hand history window does not change the report's row.
		/// </summary>
		protected BLRummyHand(BLRummyHand hand) : base(hand.Server)
		{
			// This base constructor takes only the server, so the Guid is copied by hand.
			Guid = hand.Guid;
			Number = hand.Number;
			Name = hand.Name;
			TableId = hand.TableId;
			StartDate = hand.StartDate;
			EndDate = hand.EndDate;
			Winners = hand.Winners;
		}

		[CommonCategory]
		[DisplayText("Hand number")]
		public long Number { get; }

		[CommonCategory]
		[DisplayText("Table")]
		public string Name { get; }

		[CommonCategory]
		[DisplayText("Winners")]
		public string Winners { get; }

		[CommonCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("G")]
		public DateTime StartDate { get; }

		[CommonCategory]
		[DisplayText("End date")]
		[DisplayFormatString("G")]
		public DateTime EndDate { get; }

		/// <summary>
		/// Has no display attributes and is not in the column order list.
		/// </summary>
		public BLBaseGUID TableId { get; }

		public override string GetCaption()
		{
			return "Rummy Hand";
		}

		public override string[] GetOrderProperties()
		{
			// These strings must match the property names above; a renamed property must be
			// renamed here too.
			return new[] { "Number", "Name", "Winners", "StartDate", "EndDate" };
		}
	}
}
