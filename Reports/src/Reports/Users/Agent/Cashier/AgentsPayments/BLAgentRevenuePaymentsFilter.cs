/*
 * Holds a date period and a list of agent ids for the agent revenue payments report, and turns
 * them into a TAgentRevenuePaymentFilter transport for the server. The filter is serializable and
 * paged. Agent ids are set and read only through the explicit IGUIDListFilter.Ids property.
 * GetTransport converts both values with TLConverter, then lets InitFilter add the base filter's
 * fields to the same object.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
	[Serializable]
	[Paging]
	[ClassVersion("1.5")]
	class BLAgentRevenuePaymentsFilter : BLReportBaseFilter, IGUIDListFilter
	{

		/// <summary>
		/// Marked NonSerialized, so the agent id list is not written out with the rest of the
		/// filter; datePeriod has no such attribute.
		/// </summary>
		[NonSerialized]
		private BLGUIDList agentIds;

		private BLDateTimeRange datePeriod;

		protected BLAgentRevenuePaymentsFilter()
		{
		}

		protected BLAgentRevenuePaymentsFilter(IServer server) : base(server)
		{
		}

		protected BLAgentRevenuePaymentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			TAgentRevenuePaymentFilter tFilter = new TAgentRevenuePaymentFilter();
			tFilter.reportDate = TLConverter.PrepareDateRange(datePeriod);
			tFilter.agentIds = TLConverter.PrepareGUIDArray(agentIds);

			// Runs after the report-specific fields are set, so the base class adds its own fields
			// to the same transport object before it is returned.
			InitFilter(tFilter);
			return tFilter;
		}

		[FilterCategory]
		[DisplayText("Date period")]
		public BLDateTimeRange DatePeriod
		{
			get { return datePeriod; }
			set { datePeriod = value; }
		}

		BLGUIDList IGUIDListFilter.Ids
		{
			get { return agentIds; }
			set { agentIds = value; }
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "DatePeriod" };
		}
	}
}
