/*
 * Carries the data and callbacks shared by the Fuga settings form and its action logic: game
 * details, payout choices, the editable settings, and handlers for load, save and the save result.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings
{
	internal class FugaGameSettingsBean
	{
		public string GameName { get; set; }

		public string Currency { get; set; }

        public double[] AllowedPayoutPercents { get; set; }

        public double PayoutPercent { get; set; }

        public BLFugaGameSettings Settings { get; set; }

        public SimpleHandler OnDataLoaded { get; set; }

        public SimpleHandler Save { get; set; }

        public BoolHandler OnSaveCompleted { get; set; }
	}
}
