/*
 * Lists date period units in order of increasing size; Empty is 0, so it is also the default
 * value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
	/// <summary>
	/// Date period units.
	/// </summary>
	public enum DatePeriod
	{
		Empty = 0,
		Minute = 1,
		Hour = 2,
		Day = 3,
		Week = 4,
		Month = 5,
		MonthOf31Days = 6,
		Quarter = 7,
		Year = 8,
		Era = 9,
	}
}
