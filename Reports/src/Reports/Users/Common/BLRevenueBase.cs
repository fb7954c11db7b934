using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// Shared base for affiliate revenue rows; the parameterless constructor leaves every value
	/// unset.
	/// </summary>
	internal abstract class BLRevenueBase : BLReportBase
	{
		private readonly BLUser initiator = null!;

		protected BLRevenueBase()
		{
		}

		protected BLRevenueBase(TAbstractRevenue transport, IServer server)
			: base(transport, server)
		{
			// Unpaid referred revenue may be absent and stays null, while Revenue always holds a
			// value.
			ReferredRevenue =
				TLConverter.GetMoneyNullable(transport.unpaidReferredRevenue);
			Revenue = TLConverter.GetMoney(transport.revenue, false);

			RegDate = TLConverterBase.GetDateTime(transport.regDate);
			initiator = TLConverter.GetUser(transport.initiator, server);
			RefDate = TLConverterBase.GetDateTime(transport.referringDate);

			BLBaseGUID linkStatus = TLConverterBase.GetBaseGUID(transport.linkStatus);
			// The link status guid is wrapped in a selector backed by the DYID_REFERRED_STATUS
			// dictionary so it shows as text.
			Status = TLConverter.GetTypesSelector("DYID_REFERRED_STATUS", server,
				linkStatus);
		}

		[CommonCategory]
		[DisplayText("Initiator")]
		public string Initiator => initiator.Name;

		/// <summary>
		/// The unpaid affiliate revenue
		/// </summary>
		[CommonCategory]
		[DisplayText("Referred \nrevenue")]
		[DescriptionText("Referred affiliate revenue")]
		public Money? ReferredRevenue { get; }

		/// <summary>
		/// The affiliate revenue
		/// </summary>
		[CommonCategory]
		[DisplayText("Revenue")]
		public Money Revenue { get; }

		/// <summary>
		/// The referring date
		/// </summary>
		[CommonCategory]
		[DisplayText("Referring date")]
		[DisplayFormatString("G")]
		public DateTime RefDate { get; }

		/// <summary>
		/// The affiliate registration date
		/// </summary>
		[CommonCategory]
		[DisplayText("Registration date")]
		[DescriptionText("Affiliate registration date")]
		[DisplayFormatString("G")]
		public DateTime RegDate { get; }

		/// <summary>
		/// Contains information which shows whether a relation link between webmasters is turned on/off
		/// </summary>
		[CommonCategory]
		[DisplayText("Activity")]
		[DescriptionText("Shows if relation link between webmasters is turned on/off")]
		public TypesSelector Status { get; } = null!;

		/// <summary>
		/// Shows whether the relation link between webmasters moved
		/// </summary>
		/// <returns><b>true</b> if the link moved otherwise returns <b>false</b></returns>
		public static bool IsMoved(BLRevenueBase revenue)
			=> GetReferredStatusType(revenue.Server).Moved.Equals(revenue.Status.Selected);

		/// <summary>
		/// Read from the session cache on every call, so it follows this server's constants.
		/// </summary>
		private static BLReferredStatusType GetReferredStatusType(IServer server)
			=> SessionDataCache.Instance[server].Constants.ReferredStatusType;
	}
}
