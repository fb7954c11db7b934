/*
 * Holds caption strings and numeric limits for game machine settings: payout percent bounds and
 * defaults, coin value limits built as Money, and a fixed list of six coin denominations.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	public static class GameMachineConsts
	{
		public const string GAME_MACHINE_NAME = "Game Machine Name";

		public const string COIN_VALUE = "Coin Value";

		public const string GAME_MACHINES = "Game Machines";

		public const string GAME_ROOMS = "Game Rooms";

		public const string SIXTH_CARD_GAME = "6th Card Game";

		public const string DOUBLE_GAME_WIN_FREQUENCY = "Double Game";

		internal const int GAME_PAYOUT_PERCENTS_MIN = 74;

		internal const int GAME_PAYOUT_PERCENTS_LIMITED_MIN = 78;

		private const int GAME_PAYOUT_PERCENTS_MAX = 88;

		internal const double DEFAULT_GAME_PAYOUT_PERCENTS = 83.0;

		internal const double GAME_WITH_NEW_MATH_PAYOUT_PERCENTS_HIGH = 87.0;

		/// <summary>
		/// The interval sizes equal the count of whole percents from each minimum up to
		/// GAME_PAYOUT_PERCENTS_MAX inclusive: 74 to 88 gives 15 values, 78 to 88 gives 11.
		/// </summary>
		internal const int GAME_PAYOUT_PERCENTS_INTERVAL_SIZE = 15;

		internal const int GAME_PAYOUT_PERCENTS_LIMITED_INTERVAL_SIZE = 11;

		public static readonly Money MIN_COIN_VALUE = new Money(0.01m, (BLBaseGUID)null, false);

		public static readonly Money MAX_COIN_VALUE = new Money(99.99m, (BLBaseGUID)null, false);

		internal static readonly decimal[] COINS = new decimal[6] { 0.05m, 0.125m, 0.25m, 0.5m, 1m, 2.5m };
	}
}
