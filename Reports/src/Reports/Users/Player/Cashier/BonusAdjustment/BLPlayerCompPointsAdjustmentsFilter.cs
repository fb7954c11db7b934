/*
 * Describes a paged, serializable filter for lists of player adjustments. All filtering comes from
 * PlayerAdjustmentListFilter. This class only changes how the Initiator field is described and
 * which fields are shown, in what order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	[Serializable]
	[Paging]
	[ClassVersion("1.1")]
	internal class BLPlayerCompPointsAdjustmentsFilter : PlayerAdjustmentListFilter
	{
		protected BLPlayerCompPointsAdjustmentsFilter(IServer server)
			: base(server)
		{
		}

		protected BLPlayerCompPointsAdjustmentsFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPlayerCompPointsAdjustmentsFilter()
		{
		}

		/// <summary>
		/// The override only forwards to the base property. It exists to attach the attribute that
		/// describes the initiator as an admin.
		/// </summary>
		[InitiatorDescriptionText(InitiatorType.Admin)]
		public override string Initiator
		{
			get
			{
				return base.Initiator;
			}
			set
			{
				base.Initiator = value;
			}
		}

		/// <summary>
		/// Names the filter properties in display order. Each name must match a property on this
		/// class or its base.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[5] { "ReportPeriodWithTime", "Networks", "Player", "Initiator", "Amount" };
		}
	}
}
