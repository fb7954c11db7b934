using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// A reporting month: the month and year of a date, the month sent as its id in the server's
	/// month dictionary (DYID_MONTHS, January is 1).
	/// </summary>
	internal class YearMonthFilter
	{
		/// <summary>
		/// The current month.
		/// </summary>
		public YearMonthFilter() : this(DateTime.Today)
		{
		}

		public YearMonthFilter(DateTime date)
		{
			Date = date;
		}

		/// <summary>
		/// Only its month and year count.
		/// </summary>
		public DateTime Date { get; set; }

		public BLBaseGUID Month => new BLBaseGUID(0, Date.Month);

		public int Year => Date.Year;
	}
}
