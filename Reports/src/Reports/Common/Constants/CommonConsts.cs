/*
 * Holds shared display strings and composite format patterns whose {0} placeholder is filled by
 * string formatting.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	/// <summary>
	/// Common consts.
	/// </summary>
	internal static class CommonConsts
	{
		public const string SYSTEM = "System";
		/// <summary>
		/// The leading space and comma make the result read as a suffix: formatting 500 yields "
		/// ,Revenue: 500".
		/// </summary>
		internal const string REVENUE_SUMMARY_FORMAT = " ,Revenue: {0}";
		internal const string BALANCE_SUMMARY_FORMAT = "{0}";
		internal const string TOURNAMENT_START_DATE_FORMAT = "(start {0})";
		
		public const string DOCUMENT_DESCRIPTION = "Document Description";
		/// <summary>
		/// EMPTY is a single space, not a zero-length string.
		/// </summary>
		public const string EMPTY = " ";
		public const string NAME_GROUP = "Table Group Name";
		public const string NAME = "Name";
        public const string INVALID_DATA = "!!!INVALID DATA!!!";
    }
}
