/*
 * Holds integer factors for converting between percents, milliseconds, nanoseconds and larger time
 * units.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	/// <summary>
	/// Conversion consts.
	/// </summary>
	internal static class ConversionConsts 
	{
		public const int PERCENTS = 100;
		public const int MILLISECONDS = 1000;

		private const int NANOSECONDS = 1000000000;
		/// <summary>
		/// 1000000000 / 1000 gives 1000000 nanoseconds per millisecond.
		/// </summary>
		public const int MILLI_IN_NANOSECONDS = NANOSECONDS / MILLISECONDS;

		public const int MINUTE_IN_MILLISECONDS = MILLISECONDS * 60;
		public const int HOURS_IN_MILLISECONDS = MINUTE_IN_MILLISECONDS * 60;
		/// <summary>
		/// 60000 * 60 * 24 = 86400000, which still fits in an int.
		/// </summary>
		public const int DAYS_IN_MILLISECONDS = HOURS_IN_MILLISECONDS * 24;
	}
}
