using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
	/// <summary>
	/// A column value of the last change: its date and who made it. Rows sort by the date.
	/// </summary>
	internal class LastChangeDateReportValue : IComparable
	{
		public LastChangeDateReportValue(DateTime date, string changer)
		{
			Date = date;
			Changer = changer;
		}

		public DateTime Date { get; }

		public string Changer { get; }

		public int CompareTo(object obj)
		{
			return obj is LastChangeDateReportValue other ? Date.CompareTo(other.Date) : 1;
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(Changer) ? Date.ToString("G") : Date.ToString("G") + " by " + Changer;
		}
	}
}
