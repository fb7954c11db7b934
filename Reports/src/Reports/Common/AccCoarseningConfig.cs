using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
	/// <summary>
	/// How the server keeps old accounting data: before CoarseningDate it is grouped by
	/// GranularityPeriod units of GranularityPeriodUnit.
	/// </summary>
	[Serializable]
	public class AccCoarseningConfig
	{
		public AccCoarseningConfig(DateTime coarseningDate, int granularityPeriod, DatePeriod granularityPeriodUnit)
		{
			CoarseningDate = coarseningDate;
			GranularityPeriod = granularityPeriod;
			GranularityPeriodUnit = granularityPeriodUnit;
		}

		public DateTime CoarseningDate { get; }

		public int GranularityPeriod { get; }

		public DatePeriod GranularityPeriodUnit { get; }
	}
}
