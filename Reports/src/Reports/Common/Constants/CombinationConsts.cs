namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	/// <summary>
	/// Combination consts.
	/// </summary>
	public static class CombinationConsts
	{
		/// <summary>
		/// Jacks or better
		/// </summary>
		public const string JACKS_OR_BETTER = "Jacks or Better";
		/// <summary>
		/// Two Pairs
		/// </summary>
		public const string TWO_PAIRS = "Two Pairs";
		/// <summary>
		/// Three of Kind
		/// </summary>
		public const string THREE_OF_KIND = "Three of Kind";
		/// <summary>
		/// Straight
		/// </summary>
		public const string STRAIGHT = "Straight";
		/// <summary>
		/// Flush
		/// </summary>
		public const string FLUSH = "Flush";
		/// <summary>
		/// Full House
		/// </summary>
		public const string FULL_HOUSE = "Full House";
		/// <summary>
		/// Four of a Kind
		/// </summary>
		public const string FOUR_OF_A_KIND = "Four of a Kind";
		/// <summary>
		/// Straight Flush
		/// </summary>
		public const string STRAIGHT_FLUSH = "Straight Flush";
		/// <summary>
		/// Five of a Kind
		/// </summary>
		public const string FIVE_OF_A_KIND = "Five of a Kind";
		/// <summary>
		/// Royal Flash
		/// </summary>
		public const string ROYAL_FLASH = "Royal Flash";
	}
}
