using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
	/// <summary>
	/// A row of revenue percents: one parameter of a revenue program and when it was last changed.
	/// </summary>
	internal abstract class BLBaseRevenuePercents : BLReportBase
	{
		protected BLBaseRevenuePercents(TAffiliateParameter transport, IServer server) : base(transport, server)
		{
			ProgramName = transport.programName;
			Parameter = transport.parameterName;
			ChangeDate = TLConverterBase.GetDateTimeNullable(transport.changeDate);
		}

		protected BLBaseRevenuePercents()
		{
		}

		public string ProgramName { get; }

		[CommonCategory]
		[DisplayText("Parameter")]
		public string Parameter { get; protected set; }

		[CommonCategory]
		[DisplayText("Change date")]
		[DisplayFormatString("G")]
		public DateTime? ChangeDate { get; }
	}
}
